using System;
using PetaPoco;

namespace Mall.Model
{
    /// <summary>
    /// 店铺信息表
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class New_Merchant:Base.Model.BaseModel
    {

        #region 手机号
        /// <summary>
        /// 手机号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Phone { get; set; }
        #endregion
        #region 登录密码
        /// <summary>
        /// 登录密码
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string LoginPassWord { get; set; }
        #endregion
    }
}
