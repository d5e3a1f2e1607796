/*
 * Pages through New_Store rows for shop listings, passing only the page settings to the base
 * service's paging.
 */
using Base.Service;
using Mall.Model;
using Mall.IService;
using ORM;
using PetaPoco;
using Utility.ResultModel;
using Utility;

namespace Mall.Service
{
    public class ShopService : BaseService<New_Store>, IShopService
    {
       public ListResult<New_Store> GetPagingList(New_Store request, Pagination page)
       {
            return base.GetPagingList(page);
        }
    }
}
