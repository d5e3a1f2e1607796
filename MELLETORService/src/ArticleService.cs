/*
 * Paging service for New_Article records; its list query is handed to the base CRM repository's
 * paging unchanged.
 */
using CRM.ORM;
using CRM.Utility;
using MELLETOR.IService;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    public class ArticleService : CRMRepository<New_Article>,IArticleService
    {
        
        public ResultModel.ListResult<New_Article> GetPagingList(New_Article request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
