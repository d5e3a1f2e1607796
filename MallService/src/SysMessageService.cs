/*
 * Serves system messages; the paged listing forwards just the page to the base service and returns
 * its result.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class SysMessageService : BaseService<New_SysMessage>, ISysMessageService
    {
        public ListResult<New_SysMessage> GetPagingList(New_SysMessage request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
