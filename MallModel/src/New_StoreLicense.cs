using System;

namespace Mall.Model
{
    /// <summary>
    /// 店铺生产许可证
    /// </summary>
    public class New_StoreLicense:Base.Model.BaseModel
    {
        #region 店铺ID
        /// <summary>
        /// 店铺ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 证件照片
        /// <summary>
        /// 证件照片
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Nullable<int> Photo { get; set; }
        #endregion
        #region 法人代表
        /// <summary>
        /// 法人代表
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string LegalPerson { get; set; }
        #endregion
        #region 许可证号
        /// <summary>
        /// 许可证号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string LicenseNumber { get; set; }
        #endregion
        #region 住所
        /// <summary>
        /// 住所
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Address { get; set; }
        #endregion
        #region 有效期限
        /// <summary>
        /// 有效期限
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Nullable<DateTime> TermOfValidity { get; set; }
        #endregion
    }
}
