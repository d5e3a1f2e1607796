namespace Mall.Model
{
    /// <summary>
    /// 店铺收藏
    /// </summary>
    public class New_StoreCollection : Base.Model.BaseModel
    {

        #region 用户ID
        /// <summary>
        /// 用户ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int UserID { get; set; }
        #endregion
        #region 门店ID
        /// <summary>
        /// 门店ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
    }
}
