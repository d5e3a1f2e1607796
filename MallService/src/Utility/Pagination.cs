namespace Utility
{
    /// <summary>
    /// 分页参数，Page 从 1 开始
    /// </summary>
    public class Pagination
    {
        public int Page { get; set; } = 1;

        public int PageSize { get; set; } = 10;
    }
}
