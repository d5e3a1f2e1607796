/*
 * Exposes paged listing of New_ClickTimes records through IClickTimesService; the paging itself is
 * done by the inherited CRMRepository from the page settings.
 */
using CRM.ORM;
using CRM.Utility;
using MELLETOR.IService;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    public class ClickTimesService : CRMRepository<New_ClickTimes>, IClickTimesService
    {
       
        public ResultModel.ListResult<New_ClickTimes> GetPagingList(New_ClickTimes request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
