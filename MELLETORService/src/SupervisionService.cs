/*
 * Paged listing of New_Supervision records behind ISupervisionService; the base CRMRepository
 * performs the query, receiving the page settings from this wrapper.
 */
using CRM.ORM;
using CRM.Utility;
using MELLETOR.IService;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    public class SupervisionService : CRMRepository<New_Supervision>, ISupervisionService
    {
        
        public ResultModel.ListResult<New_Supervision> GetPagingList(New_Supervision request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
