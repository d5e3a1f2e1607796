using System;

namespace Mall.Model
{
    /// <summary>
    /// 店铺营业执照
    /// </summary>
    public class New_StoreBusinessLicense : Base.Model.BaseModel
    {
        #region 店铺ID
        /// <summary>
        /// 店铺ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 证件照
        /// <summary>
        /// 证件照
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Nullable<int> Photo { get; set; }
        #endregion
        #region 统一社会信用代码
        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string UnifiedSocialCreditCode { get; set; }
        #endregion
        #region 法人代表
        /// <summary>
        /// 法人代表
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string LegalPerson { get; set; }
        #endregion
        #region 住所
        /// <summary>
        /// 住所
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Place { get; set; }
        #endregion
        #region 有效期
        /// <summary>
        /// 有效期
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Nullable<DateTime> Validity { get; set; }
        #endregion
    }
}
