/*
 * Provides paged New_Site listings for ISiteService by forwarding the page settings to the
 * inherited CRMRepository's GetPagingList.
 */
using CRM.ORM;
using CRM.Utility;
using MELLETOR.IService;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    public class SiteService : CRMRepository<New_Site>, ISiteService
    {
      
        public ResultModel.ListResult<New_Site> GetPagingList(New_Site request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
