namespace Mall.Model
{
    /// <summary>
    /// 商圈表
    /// </summary>
    public class New_BusinessDistrict : Base.Model.BaseModel
    {

        #region 等级
        /// <summary>
        /// 等级
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Rang { get; set; }
        #endregion
        #region 描边点集
        /// <summary>
        /// 描边点集
        /// </summary>
        public string Keys{ get; set; }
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
