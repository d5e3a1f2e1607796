/*
 * Paged listing of New_ScrollImage records exposed through IScrollImageService, with the page
 * settings forwarded directly to the inherited CRMRepository paging method.
 */
using CRM.ORM;
using CRM.Utility;
using MELLETOR.IService;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    public class ScrollImageService : CRMRepository<New_ScrollImage>, IScrollImageService
    {
        
        public ResultModel.ListResult<New_ScrollImage> GetPagingList(New_ScrollImage request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
