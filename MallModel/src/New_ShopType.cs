using System;
using PetaPoco;

namespace Mall.Model
{
    /// <summary>
    /// 店铺类型表
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class New_ShopType:Base.Model.BaseModel
    {

        #region 图标地址
        /// <summary>
        /// 图标地址
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Icon { get; set; }
        #endregion
        #region 是否启用
        /// <summary>
        /// 是否启用
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsEnable { get; set; }
        #endregion
        #region 父级ID
        /// <summary>
        /// 父级ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int ParentID { get; set; }
        #endregion
    }
}
