/*
 * Serves group-buy preferential strategy records through the generic base service, whose paging
 * routine receives only the page argument from the listing.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class GoupByPreferentialStrategyService : BaseService<New_GoupByPreferentialStrategy>, IGoupByPreferentialStrategyService
    {
        public ListResult<New_GoupByPreferentialStrategy> GetPagingList(New_GoupByPreferentialStrategy request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
