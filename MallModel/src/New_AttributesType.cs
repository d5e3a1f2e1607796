namespace Mall.Model
{
    /// <summary>
    /// 均值规格表
    /// </summary>
    public class New_AttributesType : Base.Model.BaseModel
    {

        #region 商品类别表
        /// <summary>
        /// 商品类别表
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int GoodsTypeID { get; set; }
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
