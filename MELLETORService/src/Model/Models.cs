using Base.Model;

namespace MELLETOR.Model
{
    /// <summary>
    /// 文章类型
    /// </summary>
    public class New_ArticleType : BaseModel { }

    /// <summary>
    /// 点击次数
    /// </summary>
    public class New_ClickTimes : BaseModel { }

    /// <summary>
    /// 配置
    /// </summary>
    public class New_Config : BaseModel { }

    /// <summary>
    /// 用户反馈
    /// </summary>
    public class New_Customer : BaseModel
    {
        public string Phone { get; set; }

        public string Age { get; set; }

        public string Address { get; set; }
    }

    /// <summary>
    /// 页面浏览：访问者 IP、所看页面的地址
    /// </summary>
    public class New_PageViews : BaseModel
    {
        public string Ip { get; set; }

        public string Address { get; set; }

        public int Site { get; set; }
    }

    /// <summary>
    /// 产品
    /// </summary>
    public class New_Product : BaseModel { }

    /// <summary>
    /// 报名
    /// </summary>
    public class New_Registration : BaseModel
    {
        public string Mobile { get; set; }

        public string Field1 { get; set; }

        public string Age { get; set; }

        public string address { get; set; }

        public string SourceSite { get; set; }
    }

    /// <summary>
    /// 轮播图
    /// </summary>
    public class New_ScrollImage : BaseModel { }

    /// <summary>
    /// 站点
    /// </summary>
    public class New_Site : BaseModel { }

    /// <summary>
    /// 监督
    /// </summary>
    public class New_Supervision : BaseModel { }

    /// <summary>
    /// 交易记录
    /// </summary>
    public class New_TransactionRecords : BaseModel { }
}

namespace RENNOFEN.Model
{
    /// <summary>
    /// 文章
    /// </summary>
    public class New_Article : BaseModel { }
}
