namespace Mall.Model
{
    /// <summary>
    /// 优惠策略表
    /// </summary>
    public class New_PreferentialStrategy : Base.Model.BaseModel
    {

        #region 优惠策略类型
        /// <summary>
        /// 优惠策略类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int PreferentialStrategyType { get; set; }
        #endregion
        #region 标识起始金额
        /// <summary>
        /// 标识起始金额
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
        public decimal Discount { get; set; }
        #endregion
        #region 商家ID
        /// <summary>
        /// 商家ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 是否启用
        /// <summary>
        /// 是否启用
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Enable { get; set; }
        #endregion
    }
}
