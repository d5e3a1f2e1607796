/*
 * Subclasses the mall's Pagination and result types under CRM.Utility so site services share their
 * shapes; ListResult adds List, which reads and writes the same list as Data.
 */
using System.Collections.Generic;

namespace CRM.Utility
{
    /// <summary>
    /// 分页参数，同商城的 Utility.Pagination
    /// </summary>
    public class Pagination : global::Utility.Pagination
    {
    }

    /// <summary>
    /// 站点服务的结果，同商城的 Utility.ResultModel，列表取 List
    /// </summary>
    public class ResultModel
    {
        public class ItemResult<T> : global::Utility.ResultModel.ItemResult<T>
        {
        }

        public class ListResult<T> : global::Utility.ResultModel.ListResult<T>
        {
            public List<T> List { get => Data; set => Data = value; }
        }
    }
}
