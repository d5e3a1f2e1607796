/*
 * Returns enabled advertisements of one type, a page at a time, using SQL built on a thread-pool
 * task. The synchronous paging method passes to the base service and ignores its request argument.
 */
using System;
using System.Threading.Tasks;
using Base.Service;
using Mall.Model;
using Mall.IService;
using Utility.ResultModel;
using Utility;
using PetaPoco;
using ORM;

namespace Mall.Service
{
    /// <summary>
    /// 广告
    /// </summary>
    public class AdvertisementService : BaseService<New_Advertisement>, IAdvertisementService
    {
        public ListResult<New_Advertisement> GetPagingList(New_Advertisement request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        public async Task<ListResult<New_Advertisement>> GetPagingListAsync(int type, Pagination page)
        {
            // Page numbers below one become 1 on the caller's own Pagination object, so the offset
            // below never goes negative.
            if (page.Page <= 0)
            {
                page.Page = 1;
            }

            return await Task.Run(() =>
            {
                var result = new ListResult<New_Advertisement>();
                DBDatabase db = CreateDao();
                var sql = string.Format("SELECT * FROM New_Advertisement where Enable=1");
                sql += string.Format(" and Type={0}", type);

                // Skips (Page-1)*PageSize rows. For example, page 3 of size 10 skips 20 and
                // returns rows 21–30. Sorting by Id after Sort keeps ties in the same order across
                // pages.
                sql += string.Format(" order by Sort asc,Id offset {0} * {1} row fetch next {1} row only", page.Page - 1, page.PageSize);
                var sqlList = new Sql(sql);

                result.Data = db.Fetch<New_Advertisement>(sqlList);

                result.Success = true;
                return result;
            });
        }
    }
}
