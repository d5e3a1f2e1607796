/*
 * Paged listing of New_Product records for IProductService, delegating the query and page handling
 * to the inherited CRMRepository's GetPagingList.
 */
using CRM.ORM;
using CRM.Utility;
using MELLETOR.IService;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    public class ProductService : CRMRepository<New_Product>, IProductService
    {
       
        public ResultModel.ListResult<New_Product> GetPagingList(New_Product request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
