/*
 * Extends the store record with listing values: an average score, a preformatted score string,
 * monthly sales and display strategies. The portrait URL is computed on each read by appending the
 * integer HeadPortrait ID to the configured image base URL, so changing the setting changes every
 * URL.
 */
using PetaPoco;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Utility;

namespace Mall.Model.Customize
{
    [DataContract]
    [Serializable]
    public class Show_Store : New_Store
    {
        /// <summary>
        /// 平均评分
        /// </summary>
        [DataMember]
        public decimal EvaluationScore { get; set; }

        /// <summary>
        /// 显示评分
        /// </summary>
        [DataMember]
        public string ShowEvaluationScore { get; set; }

        /// <summary>
        /// 月销量
        /// </summary>
        [DataMember]
        public int MonthlySale { get; set; }

        /// <summary>
        /// 优惠策略列表
        /// </summary>
        [DataMember]
        public List<Show_PreferentialStrategy> ShowPreferentialStrategyList { get; set; }

        [Ignore]
        [DataMember]
        public string HeadPortraitStr
        {
            get { return ApplicationContext.AppSetting.ImageBaseUrl + HeadPortrait; }
        }
    }
}
