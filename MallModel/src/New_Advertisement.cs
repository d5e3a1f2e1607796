/*
 * Advertisement record holding a position type, an image number, a link, a sort order and an
 * enabled flag, plus the members shared through BaseModel. ImageStr turns the stored image number
 * into a full image address for clients.
 */
using System;
using Utility;

namespace Mall.Model
{
    /// <summary>
    /// 广告
    /// </summary>
    public class New_Advertisement:Base.Model.BaseModel
    {

        #region 广告位置类型
        /// <summary>
        /// 广告位置类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Type { get; set; }
        #endregion
        #region 广告图片
        /// <summary>
        /// 广告图片
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Image { get; set; }
        /// <summary>
        /// PetaPoco skips this property when mapping columns, so it is never read from or written
        /// to the table and exists only as computed output.
        /// </summary>
        [PetaPoco.Ignore]
        [System.Runtime.Serialization.DataMember]
        public string ImageStr
        {
            get
            {
                // This is plain concatenation with no separator: a base B and an Image of 42 give
                // B followed by 42, so the configured base must end the way the address needs.
                // Nothing is cached.
                return ApplicationContext.AppSetting.ImageBaseUrl + Image.ToString();
            }
        }
        #endregion
        #region 广告连接地址
        /// <summary>
        /// 广告连接地址
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Link { get; set; }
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
