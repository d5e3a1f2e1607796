using Base.Model;
using System;
using System.Runtime.Serialization;

namespace Mall.Model
{
    /// <summary>
    /// Store profile persisted through PetaPoco and exchanged between service layers. Because of
    /// DataContract, DataContractSerializer carries only members marked DataMember, so an unmarked
    /// property stays out of the contract. Serializable covers binary formatting of the same
    /// object.
    /// </summary>
    [DataContract]
    [Serializable]
    public class New_Store : BaseModel
    {
        /// <summary>
        /// Plain int code. The values it takes are not constrained here, so callers must agree on
        /// them.
        /// </summary>
        [DataMember]
        public int Type { get; set; }

        /// <summary>
        /// Owning merchant. A merchant can own several stores, each carrying the same MerchantID.
        /// </summary>
        [DataMember]
        public int MerchantID { get; set; }

        /// <summary>
        /// The three business category levels are independent ints. Nothing here checks that the
        /// level two and level three values belong under the level one value.
        /// </summary>
        [DataMember]
        public int BusinessCategoryOneID { get; set; }

        [DataMember]
        public int BusinessCategoryTwoID { get; set; }

        [DataMember]
        public int BusinessCategoryThreeID { get; set; }

        /// <summary>
        /// Province, city and area are separate region ids. Keep them consistent when any one of
        /// them changes.
        /// </summary>
        [DataMember]
        public int ProvinceID { get; set; }

        [DataMember]
        public int CityID { get; set; }

        [DataMember]
        public int AreaID { get; set; }

        /// <summary>
        /// Free text address. It is not derived from the region ids or the coordinates, and
        /// updating one does not update the others.
        /// </summary>
        [DataMember]
        public string Address { get; set; }

        /// <summary>
        /// Longitude and latitude are held as doubles. An unset store keeps 0 for both, which is a
        /// real point on the map rather than a marker for no location.
        /// </summary>
        [DataMember]
        public double Longitude { get; set; }

        [DataMember]
        public double Latitude { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string LinkMan { get; set; }

        /// <summary>
        /// Int status code. It is distinct from Enable and from AuditStatus, which hold their own
        /// values.
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        /// <summary>
        /// Int flag rather than bool, so values other than 0 and 1 are representable and must be
        /// handled by readers.
        /// </summary>
        [DataMember]
        public int IsTakeaway { get; set; }

        /// <summary>
        /// 营业时间类型
        /// </summary>
        [DataMember]
        public int BusinessHoursType { get; set; }

        /// <summary>
        /// 封面图片
        /// </summary>
        [DataMember]
        public int? CoverImg { get; set; }

        /// <summary>
        /// 门脸照片
        /// </summary>
        [DataMember]
        public int? FacadeImg { get; set; }

        /// <summary>
        /// 店内环境
        /// </summary>
        [DataMember]
        public int? InStoreEnvironmentoImg { get; set; }

        /// <summary>
        /// 商标图片
        /// </summary>
        [DataMember]
        public int? TrademarkImg { get; set; }

        /// <summary>
        /// 公告
        /// </summary>
        [DataMember]
        public string Notice { get; set; }

        /// <summary>
        /// 配送范围
        /// </summary>
        [DataMember]
        public int Range { get; set; }

        /// <summary>
        /// 外卖起送金额
        /// </summary>
        [DataMember]
        public decimal DeliveryMinimumAmount { get; set; }

        /// <summary>
        /// 团购起送金额
        /// </summary>
        [DataMember]
        public decimal GroupBuyMinimumAmount { get; set; }

        /// <summary>
        /// 启用
        /// </summary>
        [DataMember]
        public int Enable { get; set; }

        /// <summary>
        /// 开始营业时间-周一
        /// </summary>
        [DataMember]
        public string OpenOnMonday { get; set; }

        /// <summary>
        /// 开始营业时间-周二
        /// </summary>
        [DataMember]
        public string OpenOnTuesday { get; set; }

        /// <summary>
        /// 开始营业时间-周三
        /// </summary>
        [DataMember]
        public string OpenOnWednesday { get; set; }

        /// <summary>
        /// 开始营业时间-周四
        /// </summary>
        [DataMember]
        public string OpenOnThursday { get; set; }

        /// <summary>
        /// 开始营业时间-周五
        /// </summary>
        [DataMember]
        public string OpenOnFriday { get; set; }

        /// <summary>
        /// 开始营业时间-周六
        /// </summary>
        [DataMember]
        public string OpenOnSaturday { get; set; }

        /// <summary>
        /// 开始营业时间-周日
        /// </summary>
        [DataMember]
        public string OpenOnSunday { get; set; }

        /// <summary>
        /// 营业结束时间-周一
        /// </summary>
        [DataMember]
        public string CloseOnMonday { get; set; }

        /// <summary>
        /// 营业结束时间-周二
        /// </summary>
        [DataMember]
        public string CloseOnTuesday { get; set; }

        /// <summary>
        /// 营业结束时间-周三
        /// </summary>
        [DataMember]
        public string CloseOnWednesday { get; set; }

        /// <summary>
        /// 营业结束时间-周四
        /// </summary>
        [DataMember]
        public string CloseOnThursday { get; set; }

        /// <summary>
        /// 营业结束时间-周五
        /// </summary>
        [DataMember]
        public string CloseOnFriday { get; set; }

        /// <summary>
        /// 营业结束时间-周六
        /// </summary>
        [DataMember]
        public string CloseOnSaturday { get; set; }

        /// <summary>
        /// 营业结束时间-周日
        /// </summary>
        [DataMember]
        public string CloseOnSunday { get; set; }

        /// <summary>
        /// 开户行
        /// </summary>
        [DataMember]
        public int OpeningBank { get; set; }

        /// <summary>
        /// 开户行支行地址
        /// </summary>
        [DataMember]
        public string OpeningBankAdderss { get; set; }

        /// <summary>
        /// 开户人姓名
        /// </summary>
        [DataMember]
        public string NameOfAccountHolder { get; set; }

        /// <summary>
        /// 银行卡号
        /// </summary>
        [DataMember]
        public string BankCardNumber { get; set; }

        /// <summary>
        /// 开户支行所在地-省
        /// </summary>
        [DataMember]
        public int OpeningBankProvinceID { get; set; }

        /// <summary>
        /// 开户支行所在地-市
        /// </summary>
        [DataMember]
        public int OpeningBankCityID { get; set; }

        /// <summary>
        /// 法人姓名
        /// </summary>
        [DataMember]
        public string LegalName { get; set; }

        /// <summary>
        /// 法人身份证号
        /// </summary>
        [DataMember]
        public string LegalIdentityCard { get; set; }

        /// <summary>
        /// 法人开户银行
        /// </summary>
        [DataMember]
        public int LegalOpeningBank { get; set; }

        /// <summary>
        /// 法人开户银行卡号
        /// </summary>
        [DataMember]
        public string LegalOpeningBankCard { get; set; }

        /// <summary>
        /// 银行预留手机号码
        /// </summary>
        [DataMember]
        public string BankReservedMobileNumber { get; set; }

        /// <summary>
        /// 当前状态
        /// </summary>
        [DataMember]
        public int AuditStatus { get; set; }

        /// <summary>
        /// 当前状态 文字
        /// </summary>
        [DataMember]
        [PetaPoco.ResultColumn]
        public string AuditStatusText { get; set; }

        /// <summary>
        /// 审核未通过步骤
        /// </summary>
        [DataMember]
        public int AuditFailureStep { get; set; }

        /// <summary>
        /// 审核未通过原因
        /// </summary>
        [DataMember]
        public string AuditFailureReason { get; set; }

        /// <summary>
        /// 商家入驻基础信息-法人证件正反面ID
        /// </summary>  
        [DataMember]
        public int StoreLegalID { get; set; }

        /// <summary>
        /// 商家入驻基础信息-营业执照照片ID
        /// </summary>
        [DataMember]
        public int StoreBusinessLicenseID { get; set; }

        /// <summary>
        /// 商家入驻基础信息-餐饮服务许可证ID
        /// </summary>
        [DataMember]
        public int StoreLicenseID { get; set; }

        /// <summary>
        /// 推荐排序
        /// </summary>
        [DataMember]
        public int RecommendedSort { get; set; }

        /// <summary>
        /// 评分
        /// </summary>
        [DataMember]
        public double Score { get; set; }

        /// <summary>
        /// 服务态度评分
        /// </summary>
        [DataMember]
        public double ServiceAttitudeScore { get; set; }

        /// <summary>
        /// 商品评分
        /// </summary>
        [DataMember]
        public double CommodityScore { get; set; }

        /// <summary>
        /// 配送价格
        /// </summary>
        [DataMember]
        public double DeliveryPrice { get; set; }

        /// <summary>
        /// 配送时间
        /// </summary>
        [DataMember]
        public int DeliveryTime { get; set; }

        /// <summary>
        /// 销量
        /// </summary>
        [DataMember]
        public int SellCount { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// 门店图片Id
        /// </summary>
        [DataMember]
        public int HeadPortrait { get; set; }

        /// <summary>
        /// 评价数
        /// </summary>
        [DataMember]
        public int RatingCount { get; set; }
    }
}
