/*
 * Wraps the base service for preferential-strategy records and adds only a paging entry point.
 */
using Base.Service;
using Mall.Model;
using Mall.IService;
using Utility.ResultModel;
using Utility;

namespace Mall.Service
{
    /// <summary>
    /// 优惠策略
    /// </summary>
    public class PreferentialStrategyService : BaseService<New_PreferentialStrategy>, IPreferentialStrategyService
    {
        /// <summary>
        /// Passes paging to the base service; the request filter is ignored.
        /// </summary>
        public ListResult<New_PreferentialStrategy> GetPagingList(New_PreferentialStrategy request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
