/*
 * Serves evaluations; the paged listing forwards just the page to the base service and returns its
 * result.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class EvaluationService : BaseService<New_Evaluation>, IEvaluationService
    {
        public ListResult<New_Evaluation> GetPagingList(New_Evaluation request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
