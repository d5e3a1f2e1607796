using System;

namespace Mall.Model
{
    /// <summary>
    /// 优惠券表
    /// </summary>
    public class New_Coupon : Base.Model.BaseModel
    {

        #region 优惠券类型
        /// <summary>
        /// 优惠券类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Type { get; set; }
        #endregion
        #region 优惠券使用范围
        /// <summary>
        /// 优惠券使用范围
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Range { get; set; }
        #endregion
        #region 优惠券发行者
        /// <summary>
        /// 优惠券发行者
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Publisher { get; set; }
        #endregion
        #region 起始金额
        /// <summary>
        /// 起始金额
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal StartingAmount { get; set; }
        #endregion
        #region 立减金额
        /// <summary>
        /// 立减金额
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal ReductionAount { get; set; }
        #endregion
        #region 折扣
        /// <summary>
        /// 折扣
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double Discount { get; set; }
        #endregion
        #region 门店ID
        /// <summary>
        /// 门店ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 商品ID
        /// <summary>
        /// 商品ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int GoodsID { get; set; }
        #endregion
        #region 开始时间
        /// <summary>
        /// 开始时间
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime StartTime { get; set; }
        #endregion
        #region 结束时间
        /// <summary>
        /// 结束时间
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime EndTime { get; set; }
        #endregion
        #region 是否启用
        /// <summary>
        /// 是否启用
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Enable { get; set; }
        #endregion
    }
}
