/*
 * Looks up a store's legal-person record by StoreID on a thread-pool task. No match still counts
 * as success, and any exception is logged and reported through the result message. Paging uses the
 * base service.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Base.Service;
using Mall.Model;
using Mall.IService;
using Utility.ResultModel;
using Utility;
using ORM;
using PetaPoco;

namespace Mall.Service
{
    /// <summary>
    /// 店铺法人
    /// </summary>
    public class StoreLegalService : BaseService<New_StoreLegal>, IStoreLegalService
    {
        public ListResult<New_StoreLegal> GetPagingList(New_StoreLegal request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        public async Task<ItemResult<New_StoreLegal>> GetAsync(int StoreID)
        {
            return await Task.Run(() =>
            {
                ItemResult<New_StoreLegal> result = new ItemResult<New_StoreLegal>();
                try
                {
                    using (DBDatabase db = CreateDao())
                    {
                        Sql sql = new Sql();
                        // StoreID goes in as the @0 parameter. Every column of each matching row
                        // is fetched.
                        sql.Select("*").From("New_StoreLegal").Where("StoreID=@0", StoreID);
                       var sl = db.Fetch<New_StoreLegal>(sql);
                       // Takes the first row when there are several. With no rows, Data stays
                       // empty but the call still succeeds.
                       if (sl != null && sl.Count > 0)
                       {
                           result.Data = sl[0];
                       }
                    }

                    result.Success = true;
                }
                catch (Exception ex)
                {
                    // Success is left unset because it is set only after the query finishes
                    // without throwing.
                    result.Message = "网络异常";
                    Utility.ApplicationContext.Log.Error("StoreLegalService", ex);
                }
                return result;
            });
        }
    }
}
