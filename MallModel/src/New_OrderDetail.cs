namespace Mall.Model
{
    /// <summary>
    /// 订单详情表
    /// </summary>
    public class New_OrderDetail : Base.Model.BaseModel
    {

        #region 门店ID
        /// <summary>
        /// 门店ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 用户ID
        /// <summary>
        /// 用户ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int UserID { get; set; }
        #endregion
        #region 零售均价
        /// <summary>
        /// 零售均价
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Money { get; set; }
        #endregion
        #region 总数量
        /// <summary>
        /// 总数量
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Number { get; set; }
        #endregion
        #region 零售单价
        /// <summary>
        /// 零售单价
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Price { get; set; }
        #endregion
        #region 订单编号
        /// <summary>
        /// 订单编号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int OrderID { get; set; }
        #endregion
        #region 商品编号
        /// <summary>
        /// 商品编号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int GoodsID { get; set; }
        #endregion
    }
}
