using System;

namespace Mall.Model
{
    /// <summary>
    /// 菜品分类
    /// </summary>
    public class New_DishesType : Base.Model.BaseModel
    {

        #region 门店ID
        /// <summary>
        /// 门店ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int StoreID { get; set; }
        #endregion
        #region 菜品类型
        /// <summary>
        /// 菜品类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Type { get; set; }
        #endregion
        #region 排序
        /// <summary>
        /// 排序
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Sort { get; set; }
        #endregion
        #region 是否启用
        /// <summary>
        /// 是否启用
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Enable { get; set; }
        #endregion
    }
}
