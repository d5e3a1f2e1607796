using System;

namespace Mall.Model
{
    /// <summary>
    /// 评价表
    /// </summary>
    public class New_Evaluation : Base.Model.BaseModel
    {

        #region 门店ID
        /// <summary>
        /// 门店ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 订单
        /// <summary>
        /// 订单
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int OrderID { get; set; }
        #endregion
        #region 用户
        /// <summary>
        /// 用户
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int UserID { get; set; }
        #endregion
        #region 图片
        /// <summary>
        /// 图片
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Image { get; set; }
        #endregion
        #region 评价内容
        /// <summary>
        /// 评价内容
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Content { get; set; }
        #endregion
        #region 总评分
        /// <summary>
        /// 总评分
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int SumScore { get; set; }
        #endregion
        #region 产品评分
        /// <summary>
        /// 产品评分
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int ProductScore { get; set; }
        #endregion
        #region 包装评分
        /// <summary>
        /// 包装评分
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int PackSocre { get; set; }
        #endregion
        #region 送货评分
        /// <summary>
        /// 送货评分
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int DeliveryScore { get; set; }
        #endregion
        #region 是否回复
        /// <summary>
        /// 是否回复
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsReply { get; set; }
        #endregion
        #region 回复内容
        /// <summary>
        /// 回复内容
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ReplyContent { get; set; }
        #endregion
        #region 回复时间
        /// <summary>
        /// 回复时间
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime ReplyDate { get; set; }
        #endregion
    }
}
