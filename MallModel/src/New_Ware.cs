using System;
using PetaPoco;

namespace Mall.Model
{
    /// <summary>
    /// 商品信息表
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class New_Ware:Base.Model.BaseModel
    {

        #region 商品主图片,多个图片中间用分号隔开
        /// <summary>
        /// 商品主图片,多个图片中间用分号隔开
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CoverImg { get; set; }
        #endregion
        #region 商品详情图片列表,多个图片中间用分号隔开
        /// <summary>
        /// 商品详情图片列表,多个图片中间用分号隔开
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ImageList { get; set; }
        #endregion
        #region 价格
        /// <summary>
        /// 价格
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double Price { get; set; }
        #endregion
        #region 商品简介
        /// <summary>
        /// 商品简介
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Introduce { get; set; }
        #endregion
        #region 详情
        /// <summary>
        /// 详情
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Content { get; set; }
        #endregion
        #region 店铺ID
        /// <summary>
        /// 店铺ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int ShopID { get; set; }
        #endregion
        #region 商品分类ID
        /// <summary>
        /// 商品分类ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int WareTypeID { get; set; }
        #endregion
    }
}
