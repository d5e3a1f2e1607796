using System;

namespace Mall.Model
{
    /// <summary>
    /// 店铺法人证明
    /// </summary>
    public class New_StoreLegal :Base.Model.BaseModel
    {

        #region 店铺ID
        /// <summary>
        /// 店铺ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 身份证正面照
        /// <summary>
        /// 身份证正面照
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Nullable< int> PositivePhoto { get; set; }
        #endregion
        #region 身份证反面照
        /// <summary>
        /// 身份证反面照
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Nullable<int> BackPhoto { get; set; }
        #endregion
        #region 身份证号码
        /// <summary>
        /// 身份证号码
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string IDCard { get; set; }
        #endregion
    }
}
