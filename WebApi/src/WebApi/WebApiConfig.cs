/*
 * Sets up Web API at startup. It enables CORS for any origin, header and method, and maps
 * attribute routes such as ApiTestController's plus the api/{controller}/{id} convention route. An
 * Autofac container is built only after every registration and then assigned as the resolver, so
 * controllers are created through it.
 */
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.Dependencies;
using Autofac;
using Autofac.Integration.WebApi;

namespace WebApi
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API 配置和服务
            config.EnableCors(new EnableCorsAttribute("*", "*", "*"));
            
            // Web API 路由
            config.MapHttpAttributeRoutes();

            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );

            var builder = new ContainerBuilder();
            builder.RegisterApiControllers(Assembly.GetExecutingAssembly());
            var assemblyList = BuildManager.GetReferencedAssemblies().Cast<Assembly>().ToArray();
            // Scans every referenced assembly for types whose name ends in Service and registers
            // them under their interfaces, so a type without interfaces gets no registration. Each
            // gets one instance per lifetime scope.
            builder.RegisterAssemblyTypes(assemblyList)
                .Where(t => t.Name.EndsWith("Service"))   //类型名必须具备Service后缀 
                .AsImplementedInterfaces()
                .PropertiesAutowired()
                .InstancePerLifetimeScope();//instance per lifetime scope,在当前生命周期中实例唯一，简单来说“在每次请求中实例一次"  
            builder.RegisterWebApiFilterProvider(config);
            builder.RegisterWebApiModelBinderProvider();
            //注意，这个要最后构建  
            var container = builder.Build();
            config.DependencyResolver = new AutofacWebApiDependencyResolver(container);
        }
    }
}
