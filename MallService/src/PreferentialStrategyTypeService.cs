/*
 * Serves preferential strategy types; the paged listing forwards just the page to the base
 * service's generic paging routine.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class PreferentialStrategyTypeService : BaseService<New_PreferentialStrategyType>, IPreferentialStrategyTypeService
    {
        public ListResult<New_PreferentialStrategyType> GetPagingList(New_PreferentialStrategyType request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
