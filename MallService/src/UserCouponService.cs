/*
 * Handles user-coupon records through the base service and adds a method that sets one coupon's
 * Status to 1.
 */
using System;
using Base.Service;
using Mall.Model;
using Mall.IService;
using Utility.ResultModel;
using Utility;
using ORM;
using PetaPoco;

namespace Mall.Service
{
    public class UserCouponService : BaseService<New_UserCoupon>, IUserCouponService
    {
        public ListResult<New_UserCoupon> GetPagingList(New_UserCoupon request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        /// <summary>
        /// Reads, changes and writes back in three separate steps. The returned int is never filled
        /// in, so only Success and Message carry the outcome.
        /// </summary>
        public ItemResult<int> UpdateUserCoupon(int userCouponId)
        {
            ItemResult<int> result = new ItemResult<int>();
            try
            {
                // If Get returns no Data, the next line throws. The catch then logs it and returns
                // a result without Success.
                ItemResult<New_UserCoupon> userCoupon = Get(userCouponId);
                // Marks the coupon with Status 1 before it is written back.
                userCoupon.Data.Status = 1;
                Update(userCoupon.Data);

                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message = "网络异常";
                Utility.ApplicationContext.Log.Error("UpdateUserCoupon", ex);
            }
            return result;
        }
    }
}
