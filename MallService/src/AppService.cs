/*
 * Serves New_App records through the generic base service: GetPagingList returns one base-paged
 * page, while the async variant fetches every row whose Type equals request.Type on a worker
 * thread.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;
using ORM;
using System.Threading.Tasks;
using Utility;
using static Utility.ApplicationContext;
using Utility.ResultModel;

namespace Mall.Service
{
    public class AppService: BaseService<New_App>, IAppService
    {
        public ListResult<New_App> GetPagingList(New_App request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        public async Task<ListResult<New_App>> GetPagingListAsync(New_App request, Pagination page)
        {
            return await Task.Run(() => {
                var result = new ListResult<New_App>();
                var db = CreateDao();
                var sql = new PetaPoco.Sql("SELECT * FROM New_App");
                // The type is bound as parameter @0, and a null request throws here before any
                // query runs.
                sql.Where("Type=@0", request.Type);
                result.Data= db.Fetch<New_App>(sql);
                result.Success=true;
                return result;
            });
        }
    }
}
