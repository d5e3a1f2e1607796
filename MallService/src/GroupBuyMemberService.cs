/*
 * Serves group-buy member records; the paged listing passes only the page to the base service's
 * generic paging routine.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class GroupBuyMemberService : BaseService<New_GroupBuyMember>, IGroupBuyMemberService
    {
        public ListResult<New_GroupBuyMember> GetPagingList(New_GroupBuyMember request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
