/*
 * Business category node with a parent, a level, a link and an enabled flag. ParentID and Level
 * are nullable, so either can hold no value, and Src is filled only from query results.
 */
using System;
using PetaPoco;

namespace Mall.Model
{
    /// <summary>
    /// 商家类目
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class New_BusinessCategory:Base.Model.BaseModel
    {

        #region 父级ID
        /// <summary>
        /// 父级ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Nullable<int> ParentID { get; set; }
        #endregion
        #region 等级
        /// <summary>
        /// 等级
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Nullable<int> Level { get; set; }
        #endregion
        #region 链接
        /// <summary>
        /// 链接
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Link { get; set; }
        #endregion
        #region 是否启用
        /// <summary>
        /// 是否启用
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Enable { get; set; }
        #endregion

        /// <summary>
        /// PetaPoco's ResultColumn reads Src from a query's result set but leaves it out of inserts
        /// and updates. Because Src lacks DataMember, the class's DataContract also leaves it out
        /// of serialization.
        /// </summary>
        [ResultColumn]
        public string Src { get; set; }
    }
}
