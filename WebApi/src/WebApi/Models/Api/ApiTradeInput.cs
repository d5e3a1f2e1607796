using System.Net.Http;
using System.ComponentModel;
namespace WebApi.Models.Api
{
    /// <summary>
    /// 交易入参
    /// </summary>
    public class ApiTradeInput
    {
        /// <summary>
        /// 渠道编号
        /// </summary>
        [Description("渠道编号")]
        public string channel_code { get; set; }


        /// <summary>
        /// 请求流水号
        /// </summary>
        [Description("请求流水号")]
        public string request_number { get; set; }


        /// <summary>
        /// 时间戳 毫秒
        /// </summary>
        [Description("时间戳")]
        public string timestamp { get; set; }


        /// <summary>
        /// key
        /// </summary>
        [Description("key")]
        public string key { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        [Description("门店编号")]
        public string store_code { get; set; }

        /// <summary>
        /// 交易单号
        /// </summary>
        [Description("交易单号")]
        public string trade_no { get; set; }


        /// <summary>
        /// 交易类型
        /// </summary>
        [Description("交易类型")]
        public string trade_type { get; set; }


        /// <summary>
        /// 交易时间
        /// </summary>
        [Description("交易时间")]
        public string trade_time { get; set; }

        /// <summary>
        /// 交易金额
        /// </summary>
        [Description("交易金额")]
        public string trade_total { get; set; }
        
        /// <summary>
        /// 付款方式
        /// </summary>
        [Description("付款方式")]
        public string pay_type { get; set; }

        /// <summary>
        /// 购买人数
        /// </summary>
        [Description("购买人数")]
        public string people_num { get; set; }

        /// <summary>
        /// 交易时sass软件名称
        /// </summary>
        [Description("交易时sass软件名称")]
        public string software_name { get; set; }

        /// <summary>
        /// 软件规格
        /// </summary>
        [Description("软件规格")]
        public string software_spec { get; set; }

        /// <summary>
        /// 交易时硬件名称
        /// </summary>
        [Description("交易时硬件名称")]
        public string hardware_name { get; set; }

        /// <summary>
        /// 硬件规格名
        /// </summary>
        [Description("硬件规格名")]
        public string hardware_spec { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        [Description("扩展字段")]
        public string ext_data { get; set; }

        /// <summary>
        /// 订单商品列表
        /// </summary>
        [Description("订单商品列表")]
        public string order_goodlist { get; set; }
    }

    /// <summary>
    /// 交易–订单商品列表（goodlist）
    /// </summary>
    public class goodlist {
        /// <summary>
        /// 商品规格
        /// </summary>
         public string good_spec { get; set; }

        /// <summary>
        /// 销售商品名
        /// </summary>
        public string good_name { get; set; }

                /// <summary>
        /// 商品数量
        /// </summary>
        public int good_num { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        public int stock_num { get; set; }
    }
}
