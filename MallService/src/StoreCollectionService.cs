/*
 * Wraps the base service for store-collection records and adds only a paging entry point.
 */
using Base.Service;
using Mall.Model;
using Mall.IService;
using Utility.ResultModel;
using Utility;
using ORM;
using PetaPoco;

namespace Mall.Service
{
    /// <summary>
    /// 店铺收藏
    /// </summary>
    public class StoreCollectionService : BaseService<New_StoreCollection>, IStoreCollectionService
    {
        /// <summary>
        /// Passes paging to the base service; the request argument is not consulted.
        /// </summary>
        public ListResult<New_StoreCollection> GetPagingList(New_StoreCollection request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
