/*
 * Reads the business licence for a store by its StoreID on a thread-pool task. A lookup that finds
 * nothing still counts as success, with no data, while a thrown exception is logged and turned
 * into a failed result. Paging uses the base service.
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
    /// 店铺营业执照
    /// </summary>
    public class StoreBusinessLicenseService : BaseService<New_StoreBusinessLicense>, IStoreBusinessLicenseService
    {
        public ListResult<New_StoreBusinessLicense> GetPagingList(New_StoreBusinessLicense request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        public async Task<ItemResult<New_StoreBusinessLicense>> GetAsync(int StoreID)
        {
            return await Task.Run(() =>
            {
                ItemResult<New_StoreBusinessLicense> result = new ItemResult<New_StoreBusinessLicense>();
                try
                {
                    using (DBDatabase db = CreateDao())
                    {
                        Sql sql = new Sql();
                        // StoreID is sent as the @0 parameter rather than being joined into the
                        // SQL text.
                        sql.Select("*").From("New_StoreBusinessLicense").Where("StoreID=@0", StoreID);
                        var sl = db.Fetch<New_StoreBusinessLicense>(sql);
                        // If several rows match, only the first one returned is kept. If none
                        // match, Data stays unset but Success is still set.
                        if (sl != null && sl.Count > 0)
                        {
                            result.Data = sl[0];
                        }
                    }

                    result.Success = true;
                }
                catch (Exception ex)
                {
                    // Reached only if something before it threw, so Success is never set to true.
                    // The caller sees this message and the exception goes to the log.
                    result.Message = "网络异常";
                    Utility.ApplicationContext.Log.Error("StoreBusinessLicenseService", ex);
                }
                return result;
            });
        }
    }
}
