/*
 * Reads named entries from appSettings and falls back to a built-in default when a key is missing
 * or empty. Each static property is expression-bodied, so it repeats the lookup on every access
 * instead of holding a stored value. The properties cover database, CRM, two SMS gateways and an
 * external API. Database and SMS properties read keys of their own name, while the CRM and API
 * ones read shorter keys such as Domain, UserName, PassWord or Api_Prefix.
 */
using System.Configuration;
using System.Web;
using System.Web.Caching;

namespace Zalritra.Crm.Common
{
    /// <summary>
    /// 配置文件读取扩展类
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// Same lookup as ApiTestService.GetAppSetting: a null or empty configured text yields
        /// defaultValue.
        /// </summary>
        public static string GetAppSetting(string key, string defaultValue = "")
        {
            string value = ConfigurationManager.AppSettings[key];
            return (string.IsNullOrEmpty(value) ? defaultValue : value);
        }

        #region 数据库配置
        /// <summary>
        /// These four parts are not combined into Sql_ConnectionString here; that setting is read
        /// as its own complete text.
        /// </summary>
        public static string Sql_Data_Source => GetAppSetting("Sql_Data_Source", "10.0.0.86");
        public static string Sql_Initial_Catalog => GetAppSetting("Sql_Initial_Catalog", "ctest");
        public static string Sql_User_ID => GetAppSetting("Sql_User_ID", "sa");
        public static string Sql_User_Password => GetAppSetting("Sql_User_Password", "YOUR_SQL_PASSWORD");
        /// <summary>
        /// sql连接
        /// </summary>
        public static string Sql_ConnectionString => GetAppSetting("Sql_ConnectionString", "Data Source=CRMDatabaseRO.crmdb.example;Initial Catalog=CRM_MSCRM;Integrated Security=True;");
        #endregion
        
        #region crm相关配置

        /// <summary>
        /// 域
        /// </summary>
        public static string CRM_Domain => GetAppSetting("Domain", "corpdomain");

        /// <summary>
        /// 用户名
        /// </summary>
        public static string CRM_UserName => GetAppSetting("UserName", "crmuser");

        /// <summary>
        /// 密码
        /// </summary>
        public static string CRM_PassWord => GetAppSetting("PassWord", "YOUR_CRM_PASSWORD");

        /// <summary>
        /// //CRM服务器地址,引用crm服务使用
        /// </summary>
        public static string CRM_OrganizationUri => GetAppSetting("OrganizationUri", "http://10.0.0.91/CRM/XRMServices/2011/Organization.svc");

        /// <summary>
        /// FromUserGuid -- 接口系统用户Id
        /// </summary>
        public static string FromUserGuid => GetAppSetting("FromUserGuid", "70370DAF-E800-E411-80BF-000C2957EC4F");

        /// <summary>
        /// ToUserGuid --  CRM系统用户Id
        /// </summary>
        public static string ToUserGuid => GetAppSetting("ToUserGuid", "BEAAFF16-AC05-E411-80BF-000C2957EC4F");

        #endregion

        #region 助通短信配置相关
        /// <summary>
        /// Settings for the CL_ gateway: post address, account and password, each overridable under
        /// the key of the same name.
        /// </summary>
        public static string CL_SMS_PostUrl => GetAppSetting("CL_SMS_PostUrl", "http://203.0.113.10/msg/HttpBatchSendSM");

        public static string CL_SMS_Account => GetAppSetting("CL_SMS_Account", "YOUR_SMS_ACCOUNT");

        public static string CL_SMS_Pwd => GetAppSetting("CL_SMS_Pwd", "YOUR_SMS_PASSWORD");


        #endregion

        #region 微力发送短信配置相关
        /// <summary>
        /// The WE_ gateway reads only a post address and a token identifier.
        /// </summary>
        public static string WE_SMS_PostUrl => GetAppSetting("WE_SMS_PostUrl", "http://www.wemediacn.net/webservice/smsservice.asmx/SendSMS");

        //对应账户
        public static string WE_SMS_TokenID => GetAppSetting("WE_SMS_TokenID", "YOUR_SMS_TOKEN_ID");
        #endregion

        #region 接口配置
        /// <summary>
        /// 接口域名
        /// </summary>
        public static string Ols_Api_Prefix => GetAppSetting("Api_Prefix", "http://olsapi.example/api/");

        // <summary>
        // 授权app_id
        // </summary>
        public static string App_Id => GetAppSetting("App_Id", "YOUR_APP_ID");

        // <summary>
        // 授权App_Secret
        // </summary>
        public static string App_Secret => GetAppSetting("App_Secret", "YOUR_APP_SECRET");
        #endregion        
    }
}
