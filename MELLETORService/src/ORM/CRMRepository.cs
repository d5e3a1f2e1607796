/*
 * Points BaseService at the CRM connection string and re-wraps its results in the CRM.Utility
 * types, so site services get the same table access as the mall, with List in place of Data.
 */
using System.Collections.Generic;
using Base.Service;
using CRM.Utility;
using ORM;

namespace CRM.ORM
{
    /// <summary>
    /// 站点库的仓储：即商城的 BaseService，连接字符串取自配置 connectionStrings 的 CRM 项
    /// </summary>
    public class CRMRepository<T> : BaseService<T>
    {
        /// <summary>
        /// Every inherited BaseService method opens its DBDatabase here, so this one override sends
        /// all of them, GetList and Exists included, to the CRM database.
        /// </summary>
        public override DBDatabase CreateDao()
        {
            return new DBDatabase("CRM");
        }

        /// <summary>
        /// 分页列表，List 为当前页，Page 为总数据条数
        /// </summary>
        public ResultModel.ListResult<T> GetPagingList(Pagination page)
        {
            var result = base.GetPagingList(page);
            // Message isn't copied; BaseService's paging never sets it.
            return new ResultModel.ListResult<T> { List = result.Data, Page = result.Page, Success = result.Success };
        }

        public IEnumerable<T> GetAll()
        {
            return GetList(new PetaPoco.Sql($"SELECT * FROM [{typeof(T).Name}]"));
        }

        public ResultModel.ItemResult<int> Insert(T model)
        {
            return ToItemResult(base.Insert(model));
        }

        public ResultModel.ItemResult<int> Update(T model)
        {
            return ToItemResult(base.Update(model));
        }

        private static ResultModel.ItemResult<int> ToItemResult(global::Utility.ResultModel.ItemResult<int> result)
        {
            return new ResultModel.ItemResult<int> { Data = result.Data, Success = result.Success, Message = result.Message };
        }
    }
}
