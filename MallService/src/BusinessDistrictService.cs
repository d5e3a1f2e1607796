/*
 * Serves business districts, with a paged listing that hands only the page to the base service's
 * generic paging.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class BusinessDistrictService : BaseService<New_BusinessDistrict>, IBusinessDistrictService
    {
        public ListResult<New_BusinessDistrict> GetPagingList(New_BusinessDistrict request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
