/*
 * Wraps the base service for goods-collection records and adds only a paging entry point.
 */
using Base.Service;
using Mall.Model;
using Mall.IService;
using Utility.ResultModel;
using Utility;

namespace Mall.Service
{
    /// <summary>
    /// 商品收藏
    /// </summary>
    public class GoodsCollectionService : BaseService<New_GoodsCollection>, IGoodsCollectionService
    {
        /// <summary>
        /// Pages through the base service; the request argument is not used.
        /// </summary>
        public ListResult<New_GoodsCollection> GetPagingList(New_GoodsCollection request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
