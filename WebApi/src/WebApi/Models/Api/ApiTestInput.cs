using System;
using System.Net.Http;
using System.ComponentModel;
namespace WebApi.Models.Api
{
    /// <summary>
    /// 商户校验
    /// </summary>
    public class ApiTestInput: BaseInput
    {
        /// <summary>
        /// 请求流水号  ApiTradeStart
        /// </summary>
        [Description("请求流水号")]
        public string request_number { get; set; }


        /// <summary>
        /// 时间戳 毫秒 ApiTradeStart
        /// </summary>
        [Description("时间戳")]
        public string timestamp { get; set; }


        /// <summary>
        /// 签名 ApiTradeStart
        /// </summary>
        [Description("签名")]
        public string sign { get; set; }

        /// <summary>
        /// 渠道编号 ApiTradeStart
        /// </summary>
        [Description("渠道编号")]
        public string channel_code { get; set; }


        /// <summary>
        /// 商户名称 m_basic.company_name
        /// </summary>
        [Description("商户名称")]
        public string company_name { get; set; }

        /// <summary>
        /// 手机号  m_basic.mobile
        /// </summary>
        [Description("手机号")]
        public string mobile { get; set; }

    }
}
