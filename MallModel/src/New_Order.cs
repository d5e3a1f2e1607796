/*
 * Order header for one store and user, holding the total, payable and paid amounts, a discount, a
 * status and a reviewed flag. The class only holds values; nothing here derives PayableAmount or
 * PayAmount from Money and Discount. Discount is a double while the amounts are decimal, and C#
 * will not combine them without an explicit cast.
 */
namespace Mall.Model
{
    /// <summary>
    /// 订单信息
    /// </summary>
    public class New_Order : Base.Model.BaseModel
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
        #region 总金额
        /// <summary>
        /// 总金额
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Money { get; set; }
        #endregion
        #region 应付金额

        /// <summary>
        /// 应付金额
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal PayableAmount { get; set; }
        #endregion
        #region 实付金额
        /// <summary>
        /// 实付金额
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal PayAmount { get; set; }
        #endregion
        #region 折扣
        /// <summary>
        /// 折扣
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double Discount { get; set; }
        #endregion
        #region 订单状态
        /// <summary>
        /// 订单状态
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Status { get; set; }
        #endregion
        #region 是否评价
        /// <summary>
        /// Marks whether the order has been evaluated. As a bool it reads false on a new instance
        /// until it is set.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool EvaluationState { get; set; }
        #endregion
    }
}
