/*
 * Gets the licence record for one store by StoreID on a thread-pool task. A missing row still
 * counts as success, and any exception is logged and reported through the message. Paging uses the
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
    /// Store licence data access built on the base service.
    /// </summary>
    public class StoreLicenseService : BaseService<New_StoreLicense>, IStoreLicenseService
    {
        public ListResult<New_StoreLicense> GetPagingList(New_StoreLicense request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        public async Task<ItemResult<New_StoreLicense>> GetAsync(int StoreID)
        {
            return await Task.Run(() =>
            {
                ItemResult<New_StoreLicense> result = new ItemResult<New_StoreLicense>();
                try
                {
                    using (DBDatabase db = CreateDao())
                    {
                        Sql sql = new Sql();
                        // StoreID is bound as the @0 parameter.
                        sql.Select("*").From("New_StoreLicense").Where("StoreID=@0", StoreID);
                        var sl = db.Fetch<New_StoreLicense>(sql);
                        // Only the first matching row is kept. An empty result leaves Data unset
                        // while Success still becomes true.
                        if (sl != null && sl.Count > 0)
                        {
                            result.Data = sl[0];
                        }
                    }

                    result.Success = true;
                }
                catch (Exception ex)
                {
                    // Exceptions skip the Success assignment. The caller gets this message and the
                    // log entry carries the exception.
                    result.Message = "网络异常";
                    Utility.ApplicationContext.Log.Error("获取店铺许可证信息", ex);
                }
                return result;
            });
        }
    }
}
