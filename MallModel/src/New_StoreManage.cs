namespace Mall.Model
{
    /// <summary>
    /// 店铺管理员
    /// </summary>
    public class New_StoreManage : Base.Model.BaseModel
    {

        #region 管理简称
        /// <summary>
        /// 管理简称
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Account { get; set; }
        #endregion
        #region 登录密码
        /// <summary>
        /// 登录密码
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Password { get; set; }
        #endregion
        #region 真实姓名
        /// <summary>
        /// 真实姓名
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string RealName { get; set; }
        #endregion
        #region 手机
        /// <summary>
        /// 手机
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Mobile { get; set; }
        #endregion
        #region 店铺ID
        /// <summary>
        /// 店铺ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 商家ID
        /// <summary>
        /// 商家ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int MerchantID { get; set; }
        #endregion
    }
}
