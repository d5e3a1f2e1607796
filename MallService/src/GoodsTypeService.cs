/*
 * Serves goods types; the paged listing forwards just the page to the base service and returns its
 * result unchanged.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class GoodsTypeService : BaseService<New_GoodsType>, IGoodsTypeService
    {
        public ListResult<New_GoodsType> GetPagingList(New_GoodsType request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
