/*
 * Links one user to one goods item by their IDs, alongside the shared BaseModel members.
 */
namespace Mall.Model
{
    /// <summary>
    /// Both IDs are non-nullable ints, so an unset one reads as 0.
    /// </summary>
    public class New_GoodsCollection : Base.Model.BaseModel
    {

        #region 用户id
        /// <summary>
        /// 用户id
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int UserID { get; set; }
        #endregion
        #region 商品id
        /// <summary>
        /// 商品id
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int GoodsID { get; set; }
        #endregion
    }
}
