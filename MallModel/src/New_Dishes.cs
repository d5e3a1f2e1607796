namespace Mall.Model
{
    /// <summary>
    /// 门店菜品表
    /// </summary>
    public class New_Dishes : Base.Model.BaseModel
    {

        #region 门店ID
        /// <summary>
        /// 门店ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 菜品分类
        /// <summary>
        /// 菜品分类
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int DishesTypeID { get; set; }
        #endregion
        #region 封面图
        /// <summary>
        /// 封面图
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CoverImg { get; set; }
        #endregion
        #region 图片集
        /// <summary>
        /// 图片集
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int ImageSrc { get; set; }
        #endregion
        #region 月销量
        /// <summary>
        /// 月销量
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int MonthlySale { get; set; }
        #endregion
        #region 好评
        /// <summary>
        /// 好评
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Awesome { get; set; }
        #endregion
        #region 原价
        /// <summary>
        /// 原价
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal OriginalPrice { get; set; }
        #endregion
        #region 售价
        /// <summary>
        /// 售价
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Price { get; set; }
        #endregion
        #region 折扣
        /// <summary>
        /// 折扣
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double Discount { get; set; }
        #endregion
        #region 提货数量
        /// <summary>
        /// 提货数量
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int QuantityLimit { get; set; }
        #endregion
        #region 库存
        /// <summary>
        /// 库存
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Inventory { get; set; }
        #endregion
        #region 状态
        /// <summary>
        /// 状态
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Status { get; set; }
        #endregion
        #region 是否启用
        /// <summary>
        /// 是否启用
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Enable { get; set; }
        #endregion
        #region 菜品描述
        /// <summary>
        /// 菜品描述
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Description { get; set; }
        #endregion
        #region 评分
        /// <summary>
        /// 评分
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Rating { get; set; }
        #endregion
        #region 菜品详情内容
        /// <summary>
        /// 菜品详情内容
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Info { get; set; }
        #endregion
    }
}
