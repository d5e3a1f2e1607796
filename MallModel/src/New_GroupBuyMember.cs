namespace Mall.Model
{
    /// <summary>
    /// 拼团成员表
    /// </summary>
    public class New_GroupBuyMember : Base.Model.BaseModel
    {

        #region 拼团Id
        /// <summary>
        /// 拼团Id
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int GroupBuyId { get; set; }
        #endregion
        #region 用户ID
        /// <summary>
        /// 用户ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int UserID { get; set; }
        #endregion
        #region 配送方式
        /// <summary>
        /// 配送方式
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int DeliveryWay { get; set; }
        #endregion
        #region 配送地址
        /// <summary>
        /// 配送地址
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DeliveryAddress { get; set; }
        #endregion
        #region 配送时间
        /// <summary>
        /// 配送时间
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DeliveryTime { get; set; }
        #endregion
        #region 联系人姓名
        /// <summary>
        /// 联系人姓名
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Contact { get; set; }
        #endregion
        #region 联系人电话
        /// <summary>
        /// 联系人电话
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ContactMobile { get; set; }
        #endregion
        #region 包装费
        /// <summary>
        /// 包装费
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal PackagingFee { get; set; }
        #endregion
        #region 配送费
        /// <summary>
        /// 配送费
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal ShippingFee { get; set; }
        #endregion
        #region 支付费
        /// <summary>
        /// 支付费
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal PayFee { get; set; }
        #endregion
        #region 付款方式
        /// <summary>
        /// 付款方式
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int PayType { get; set; }
        #endregion
        #region 是否已付款
        /// <summary>
        /// 是否已付款
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsPayment { get; set; }
        #endregion
        #region 订单备注
        /// <summary>
        /// 订单备注
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string OrderNotes { get; set; }
        #endregion
        #region 餐具数量
        /// <summary>
        /// 餐具数量
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TablewareNumber { get; set; }
        #endregion
    }
}
