/*
 * Plain response model carrying a request number with a numeric result code and message.
 */
using System.Net.Http;

namespace WebApi.Models
{
    /// <summary>
    /// 商户校验
    /// </summary>
    public class ApiTradeResult
    {
        public string request_number { get; set; }


        public int code { get; set; }


        public string message { get; set; }
    }
}
