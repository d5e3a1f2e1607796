using Utility;

namespace Mall.Model
{
    /// <summary>
    /// 用户表
    /// </summary>
    public class New_User : Base.Model.BaseModel
    {

        #region 头像
        /// <summary>
        /// 头像
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Avatar { get; set; }
        #endregion
        #region 登录账号
        /// <summary>
        /// 登录账号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string LoginAccount { get; set; }
        #endregion
        #region 登录密码
        /// <summary>
        /// 登录密码
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string LoginPassword { get; set; }
        #endregion
        #region 手机
        /// <summary>
        /// 手机
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Phone { get; set; }
        #endregion
        #region 微信openid
        /// <summary>
        /// 微信openid
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string WechatOpenID { get; set; }
        #endregion
        #region 微信昵称
        /// <summary>
        /// 微信昵称
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string WechatNickName { get; set; }
        #endregion
        #region 微信账号
        /// <summary>
        /// 微信账号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string WechatAccont { get; set; }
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
