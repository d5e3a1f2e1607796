namespace Mall.Model
{
    /// <summary>
    /// 用户收货地址
    /// </summary>
    public class New_UserAddress : Base.Model.BaseModel
    {

        #region 性别
        /// <summary>
        /// 性别
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Sex { get; set; }
        #endregion
        #region 收货人
        /// <summary>
        /// 收货人
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int UserID { get; set; }
        #endregion
        #region 收货人手机号
        /// <summary>
        /// 收货人手机号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Phone { get; set; }
        #endregion
        #region 省Id
        /// <summary>
        /// 省Id
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int ProvinceID { get; set; }
        #endregion
        #region 市Id
        /// <summary>
        /// 市Id
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CityID { get; set; }
        #endregion
        #region 区域id
        /// <summary>
        /// 区域id
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int AreaID { get; set; }
        #endregion
        #region 地址
        /// <summary>
        /// 地址
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Address { get; set; }
        #endregion
        #region 经度
        /// <summary>
        /// 经度
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Longitude { get; set; }
        #endregion
        #region 纬度
        /// <summary>
        /// 纬度
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Latitude { get; set; }
        #endregion
        #region 是否默认
        /// <summary>
        /// 是否默认
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsDefault { get; set; }
        #endregion
        #region 标签
        /// <summary>
        /// 标签
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Lable { get; set; }
        #endregion
    }
}
