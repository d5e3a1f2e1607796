/*
 * Finds the store-management record for a merchant on a thread-pool task. A missing record still
 * counts as success, and exceptions are logged and reported through the message. Paging uses the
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
using PetaPoco;

namespace Mall.Service
{
    /// <summary>
    /// Store-management data access built on the base service.
    /// </summary>
    public class StoreManageService : BaseService<New_StoreManage>,IStoreManageService
    {
        public ListResult<New_StoreManage> GetPagingList(New_StoreManage request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        public async Task<ItemResult<New_StoreManage>> GetStoreManageByMerchanId(int merchanid)
        {
            return await Task.Run(() =>
            {
                ItemResult<New_StoreManage> result = new ItemResult<New_StoreManage>();
                try
                {
                    using (var db = CreateDao())
                    {
                        Sql sql = new Sql();
                        // The merchant id is bound as @0 against the MerchantID column.
                        sql.Select("*").From("New_StoreManage").Where("MerchantID=@0",merchanid);
                        // FirstOrDefault keeps only the first match and yields null when there is
                        // none, so a null Data with Success true means no store.
                        result.Data = db.FirstOrDefault<New_StoreManage>(sql);
                    }

                    result.Success = true;
                }
                catch (Exception ex)
                {
                    // Success stays unset here because the exception skipped its assignment.
                    result.Message = "网络异常";
                    Utility.ApplicationContext.Log.Error("StoreManageService", ex);
                }
                return result;
            });
        }
    }
}
