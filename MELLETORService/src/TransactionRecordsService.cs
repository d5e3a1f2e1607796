/*
 * Paged listing of New_TransactionRecords behind ITransactionRecordsService; this class adds no
 * query logic of its own and forwards the page settings to the inherited CRMRepository.
 */
using CRM.ORM;
using CRM.Utility;
using MELLETOR.IService;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    public class TransactionRecordsService : CRMRepository<New_TransactionRecords>, ITransactionRecordsService
    {
       
        public ResultModel.ListResult<New_TransactionRecords> GetPagingList(New_TransactionRecords request, 
            Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
