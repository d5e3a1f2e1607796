namespace Mall.Model
{
    /// <summary>
    /// 优惠策略类型表
    /// </summary>
    public class New_PreferentialStrategyType : Base.Model.BaseModel
    {

        #region 颜色
        /// <summary>
        /// 颜色
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Color { get; set; }
        #endregion
        #region 优惠策略类型标题
        /// <summary>
        /// 优惠策略类型标题
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Title { get; set; }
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
