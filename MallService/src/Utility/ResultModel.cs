/*
 * Result envelopes the services return: Success and Message report the outcome, and Data carries
 * one value or the rows, with Page holding the total row count when paging.
 */
using System.Collections.Generic;

namespace Utility.ResultModel
{
    /// <summary>
    /// 单条结果
    /// </summary>
    public class ItemResult<T>
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }
    }

    /// <summary>
    /// 列表结果，分页时 Data 为当前页，Page 为总数据条数
    /// </summary>
    public class ListResult<T>
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public List<T> Data { get; set; }

        public int Page { get; set; }
    }
}
