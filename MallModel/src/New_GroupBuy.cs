namespace Mall.Model
{
    /// <summary>
    /// 拼团表
    /// </summary>
    public class New_GroupBuy : Base.Model.BaseModel
    {

        #region 门店ID
        /// <summary>
        /// 门店ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 团购人数
        /// <summary>
        /// 团购人数
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Number { get; set; }
        #endregion
        #region 已参团人数
        /// <summary>
        /// 已参团人数
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int JoinNumber { get; set; }
        #endregion
        #region 配送地址
        /// <summary>
        /// 配送地址
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DeliveryAddress { get; set; }
        #endregion
        #region 送货时间
        /// <summary>
        /// 送货时间
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DeliveryTime { get; set; }
        #endregion
        #region 优惠策略
        /// <summary>
        /// 优惠策略
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int GoupByPreferentialStrategyID { get; set; }
        #endregion
        #region 状态
        /// <summary>
        /// 状态
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Status { get; set; }
        #endregion
    }
}
