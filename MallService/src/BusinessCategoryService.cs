/*
 * Serves business categories through a paged listing handed to the base service, and through an
 * asynchronous fetch that can be narrowed to one parent category.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;
using PetaPoco;
using System;

using System.Threading.Tasks;
using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class BusinessCategoryService : BaseService<New_BusinessCategory>, IBusinessCategoryService
    {
        public ListResult<New_BusinessCategory> GetPagingList(New_BusinessCategory request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        /// <summary>
        /// Runs the query on a thread-pool task and returns every matching row unpaged; database
        /// errors are not caught here and surface through the returned task.
        /// </summary>
        public async Task<ListResult<New_BusinessCategory>> GetPagingListAsync(New_BusinessCategory request, Pagination page)
        {

            return await Task.Run(() =>
            {
                ListResult<New_BusinessCategory> result = new ListResult<New_BusinessCategory>();

                DBDatabase db = this.CreateDao();
                Sql sql = new Sql("SELECT * FROM New_BusinessCategory ");

                // A null ParentID leaves the query unfiltered, so all categories come back; a
                // value such as 3 adds WHERE ParentID=3.
                if (request.ParentID.HasValue)
                    sql.Where("ParentID=@0", request.ParentID.Value);
           

                result.Data = db.Fetch<New_BusinessCategory>(sql);
                result.Success = true;

                return result;
            });
        }
    }
}
