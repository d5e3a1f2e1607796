using System.Configuration;
using log4net;

namespace Utility
{
    /// <summary>
    /// 应用上下文：日志和配置
    /// </summary>
    public class ApplicationContext
    {
        /// <summary>
        /// 日志，按配置文件的 log4net 节输出
        /// </summary>
        public static readonly ILog Log = CreateLog();

        private static ILog CreateLog()
        {
            log4net.Config.XmlConfigurator.Configure();
            return LogManager.GetLogger(typeof(ApplicationContext));
        }

        /// <summary>
        /// appSettings 配置
        /// </summary>
        public class AppSetting
        {
            /// <summary>
            /// 图片地址前缀
            /// </summary>
            public static string ImageBaseUrl => ConfigurationManager.AppSettings["ImageBaseUrl"];
        }
    }
}
