using System;

namespace Mall.Model
{
    /// <summary>
    /// 系统消息表
    /// </summary>
    public class New_SysMessage : Base.Model.BaseModel
    {

        #region 系统消息类型
        /// <summary>
        /// 系统消息类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Type { get; set; }
        #endregion
        #region 系统消息内容
        /// <summary>
        /// 系统消息内容
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Content { get; set; }
        #endregion
    }
}
