/*
 * Exposes paged listing of New_ArticleType records through IArticleTypeService, with the page
 * settings passed straight to the inherited CRMRepository paging.
 */
using CRM.ORM;
using CRM.Utility;
using MELLETOR.IService;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    public class ArticleTypeService : CRMRepository<New_ArticleType>, IArticleTypeService
    {
       
        public ResultModel.ListResult<New_ArticleType> GetPagingList(New_ArticleType request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
