/*
 * Serves shop types through the generic base service, with GetPagingList returning one page of
 * New_ShopType rows chosen by the page alone.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;
using Utility;
using static Utility.ApplicationContext;
using Utility.ResultModel;

namespace Mall.Service
{
    public class ShopTypeService : BaseService<New_ShopType>, IShopTypeService
    {
        public ListResult<New_ShopType> GetPagingList(New_ShopType request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
