/*
 * Wraps the base service for user-address records and adds only a paging entry point.
 */
using Base.Service;
using Mall.Model;
using Mall.IService;
using Utility.ResultModel;
using Utility;

namespace Mall.Service
{
    public class UserAddressService : BaseService<New_UserAddress>,IUserAddressService
    {
        /// <summary>
        /// Passes paging to the base service and ignores the request.
        /// </summary>
        public ListResult<New_UserAddress> GetPagingList(New_UserAddress request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
