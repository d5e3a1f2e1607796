namespace Mall.Model
{
    /// <summary>
    /// 拼团优惠策略
    /// </summary>
    public class New_GoupByPreferentialStrategy : Base.Model.BaseModel
    {

        #region 门店ID
        /// <summary>
        /// 门店ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 参团人数
        /// <summary>
        /// 参团人数
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Number { get; set; }
        #endregion
        #region 折扣
        /// <summary>
        /// 折扣
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double Discount { get; set; }
        #endregion
        #region 最低购买额
        /// <summary>
        /// 最低购买额
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal MinMoney { get; set; }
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
