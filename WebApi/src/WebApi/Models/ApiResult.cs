using System;
using System.Net.Http;

namespace WebApi.Models
{
    public class ApiResult
    {
        /// <summary>
        /// 错误码 参考“接口返回码”
        /// </summary>
        public int code { get; set; } = 0;

        /// <summary>
        /// 100 回访结果满意（客户满意服务质量）
        /// 110 回访结果不满意（客户不满意服务质量）
        /// 200 回访结果认可（客户认可该发票已送达）
        /// 210 回访结果不认可（客户不认可该发票已送达）
        /// 300 破损较轻，不影响  使用，可以接受
        /// 310 破损严重已影响使用，要拒绝签收
        /// 320 包装破损出现险破，
        /// 330 包装基本完好没有破损
        /// 400 已按照会议要求完成工作（业绩考核仅对会议要求）
        /// 410 未按照会议要求完成工作
        /// 450 快递配送完成
        /// 455 快递配送未完成
        /// 500 已签（或已带走）
        /// 510 未签（或未带走）
        /// 520 物品破损
        /// 530 完好未破损
        /// 600 收到投诉单
        /// 610 未收到投诉单
        /// 700 已复制给自己，可以修改给别人
        /// 900 合同状态成立
        /// 910 合同状态不成立
        /// </summary>
        public string status { get; set; }

        public string message { get; set; }

        public string timestamp
        {
            get
            {
                return DateTimeToStamp(DateTime.Now);
            }

        }
        /// 返回当前时间的毫秒显示 日期转时间戳
        /// <param name="now"></param>
        /// <returns></returns>
        public string DateTimeToStamp(DateTime now)
        {
           
            DateTime now1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long result = (long)(now - now1970).TotalMilliseconds;
            return result.ToString();
        }

    }
}
