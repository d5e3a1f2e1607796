/*
 * Runs once at application start: it registers Web API configuration first, then global MVC
 * filters, then Swagger.
 */
using System.Web.Http;
using System.Web.Mvc;

namespace WebApi
{
    /// <summary>
    /// 应用程序：启动时注册 Web API、全局过滤器和 Swagger
    /// </summary>
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            SwaggerConfig.Register();
        }
    }
}
