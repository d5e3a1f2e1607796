namespace Mall.Model
{
    /// <summary>
    /// 商品类别表
    /// </summary>
    public class New_GoodsType : Base.Model.BaseModel
    {
        #region 父ID
        /// <summary>
        /// 父ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int ParentID { get; set; }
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
