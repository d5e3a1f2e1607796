namespace Mall.Model
{
    /// <summary>
    /// 用户优惠券表
    /// </summary>
    public class New_UserCoupon : Base.Model.BaseModel
    {

        #region 用户ID
        /// <summary>
        /// 用户ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int UserID { get; set; }
        #endregion
        #region 优惠券ID
        /// <summary>
        /// 优惠券ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CouponID { get; set; }
        #endregion
        #region 优惠券状态
        /// <summary>
        /// 优惠券状态
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Status { get; set; }
        #endregion
    }
}
