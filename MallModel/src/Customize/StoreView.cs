/*
 * Extends the store record for a detail page with a strategy list and four image URLs, each built
 * by appending an image ID to the configured base URL. The list is a PetaPoco result column, read
 * from queries but not written on insert or update.
 */
using Mall.Model.Enum;
using PetaPoco;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Utility;

namespace Mall.Model.Customize
{
    /// <summary>
    /// 餐厅详情
    /// </summary>
    public class StoreView : New_Store
    {
        /// <summary>
        /// 优惠
        /// </summary>
        [DataMember]
        [ResultColumn]
        public List<PreferentialStrategyView> PreferentialStrategyList { get; set; }

        [Ignore]
        [DataMember]
        public string HeadPortraitStr
        {
            get { return ApplicationContext.AppSetting.ImageBaseUrl + HeadPortrait; }
        }

        /// <summary>
        /// FacadeImg is nullable; when it is null the concatenation adds an empty string, giving
        /// the base URL alone. The two properties below behave the same way.
        /// </summary>
        [Ignore]
        [DataMember]
        public string FacadeImgStr
        {
            get { return ApplicationContext.AppSetting.ImageBaseUrl + FacadeImg; }
        }

        [Ignore]
        [DataMember]
        public string InStoreEnvironmentoImgStr
        {
            get { return ApplicationContext.AppSetting.ImageBaseUrl + InStoreEnvironmentoImg; }
        }

        [Ignore]
        [DataMember]
        public string TrademarkImgStr
        {
            get { return ApplicationContext.AppSetting.ImageBaseUrl + TrademarkImg; }
        }
    }
}
