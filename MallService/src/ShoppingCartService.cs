/*
 * Wraps the base service for shopping-cart records and adds only a paging entry point.
 */
using Base.Service;
using Mall.Model;
using Mall.IService;
using Utility.ResultModel;
using Utility;

namespace Mall.Service
{
    /// <summary>
    /// 购物车
    /// </summary>
    public class ShoppingCartService : BaseService<New_ShoppingCart>, IShoppingCartService
    {
        /// <summary>
        /// Pages through the base service; the request argument goes unused.
        /// </summary>
        public ListResult<New_ShoppingCart> GetPagingList(New_ShoppingCart request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
