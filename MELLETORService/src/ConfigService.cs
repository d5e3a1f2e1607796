/*
 * Paged listing of New_Config records via the inherited repository; unlike its sibling services,
 * this class implements no service interface.
 */
using CRM.ORM;
using CRM.Utility;
using MELLETOR.IService;
using MELLETOR.Model;

namespace MELLETOR.Service
{
    public class ConfigService : CRMRepository<New_Config>
    {
 
        public ResultModel.ListResult<New_Config> GetPagingList(New_Config request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
