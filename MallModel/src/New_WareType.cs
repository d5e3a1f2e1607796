using System;
using PetaPoco;

namespace Mall.Model
{
    /// <summary>
    /// 商品分类信息表
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class New_WareType:Base.Model.BaseModel
    {

        #region 所属店铺ID
        /// <summary>
        /// 所属店铺ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int ShopID { get; set; }
        #endregion
    }
}
