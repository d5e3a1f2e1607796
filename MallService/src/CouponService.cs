/*
 * Serves coupons; its paged listing hands only the page on to the base service's generic paging
 * routine.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class CouponService : BaseService<New_Coupon>, ICouponService
    {
        public ListResult<New_Coupon> GetPagingList(New_Coupon request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
