namespace Mall.Model
{
    /// <summary>
    /// 购物车
    /// </summary>
    public class New_ShoppingCart : Base.Model.BaseModel
    {

        #region 菜品ID
        /// <summary>
        /// 菜品ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int DishesID { get; set; }
        #endregion
        #region 数量
        /// <summary>
        /// 数量
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Number { get; set; }
        #endregion
        #region 用户ID
        /// <summary>
        /// 用户ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int UserID { get; set; }
        #endregion
        #region 店铺ID
        /// <summary>
        /// 店铺ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
    }
}
