/*
 * Turns on Swashbuckle for the global Web API configuration, with one API version v1 titled WebApi
 * and the Swagger UI left at its defaults.
 */
using System;
using System.Reflection;
using System.Web.Http;
using Swashbuckle.Application;
using Swashbuckle.Swagger.Annotations;

namespace WebApi
{
    /// <summary>
    /// 为swagger ui配置
    /// </summary>
    public class SwaggerConfig
    {
        /// <summary>
        /// 为swagger注册
        /// </summary>
        public static void Register()
        {
            var thisAssembly = typeof(SwaggerConfig).Assembly;

            GlobalConfiguration.Configuration
            .EnableSwagger(c =>
            {
                c.SingleApiVersion("v1", "WebApi");
                var baseDirectory = AppDomain.CurrentDomain.BaseDirectory + "\\bin\\"; 
                // The XML comments file is looked up as bin\<name of the assembly holding this
                // class>.XML. It supplies the summaries shown in the generated document, so the
                // build must emit XML documentation there.
                var commentsFileName = Assembly.GetExecutingAssembly().GetName().Name + ".XML"; 
                var commentsFile = System.IO.Path.Combine(baseDirectory, commentsFileName); 

                c.IncludeXmlComments(commentsFile);

            })
            .EnableSwaggerUi(c =>
            {

            });


        }


    }

}
