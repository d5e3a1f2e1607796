/*
 * App icon entry holding a link, a category, a sort order and an enabled flag. IconStr builds the
 * icon's address from the stored icon number and the configured image base.
 */
using System;
using Utility;

namespace Mall.Model
{
    /// <summary>
    /// 应用标志
    /// </summary>
    public class New_App:Base.Model.BaseModel
    {

        #region 图标
        /// <summary>
        /// 图标
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Icon { get; set; }
        #endregion
        #region 图标链接地址
        /// <summary>
        /// 图标链接地址
        /// </summary>
        [PetaPoco.Ignore]
        [System.Runtime.Serialization.DataMember]
        public string IconStr
        {
            // There is only a getter, so the value cannot be assigned and is recomputed from Icon
            // and the setting each time it is read.
            get
            {
                // Icon's digits are appended to ImageBaseUrl without a separator. An Icon of 0,
                // which is the int default, still yields the base followed by 0.
                return ApplicationContext.AppSetting.ImageBaseUrl + Icon.ToString();
            }
        }
        #endregion
        #region 连接地址
        /// <summary>
        /// 连接地址
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Link { get; set; }
        #endregion
        #region 类别
        /// <summary>
        /// 类别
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
        public bool Enable { get; set; }
        #endregion
    }
}
