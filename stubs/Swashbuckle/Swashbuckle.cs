// Stand-in for Swashbuckle (Swashbuckle.Core), which no registry here serves. It holds only the members
// this project calls, written from those callers: GET swagger/docs/{apiVersion} answers a Swagger 2.0
// document built from Web API's own ApiExplorer and the XML documentation files, GET swagger/ui/index
// a page drawn from that document.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Description;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Swashbuckle.Swagger.Annotations
{
    /// <summary>Gives the action's operationId in the document.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SwaggerOperationAttribute : Attribute
    {
        public SwaggerOperationAttribute(string operationId = null) { OperationId = operationId; }

        public string OperationId { get; set; }
    }
}

namespace Swashbuckle.Application
{
    public static class HttpConfigurationExtensions
    {
        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure)
        {
            var docs = new SwaggerDocsConfig();
            configure(docs);
            httpConfig.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null, new SwaggerHandler(r =>
                (string)r.GetRouteData().Values["apiVersion"] == docs.Version
                    ? SwaggerHandler.Content(r, docs.Generate(httpConfig, r).ToString(), "application/json")
                    : r.CreateResponse(HttpStatusCode.NotFound)));
            return new SwaggerEnabledConfiguration(httpConfig, docs);
        }
    }

    public class SwaggerDocsConfig
    {
        private readonly List<string> xmlCommentsPaths = new List<string>();

        private string title;

        internal string Version { get; private set; }

        public void SingleApiVersion(string version, string title)
        {
            Version = version;
            this.title = title;
        }

        public void IncludeXmlComments(string filePath) => xmlCommentsPaths.Add(filePath);

        internal JObject Generate(HttpConfiguration httpConfig, HttpRequestMessage request) =>
            new SwaggerGenerator(xmlCommentsPaths).GetSwagger(httpConfig.Services.GetApiExplorer(), request, Version, title);
    }

    public class SwaggerEnabledConfiguration
    {
        private readonly HttpConfiguration httpConfig;
        private readonly SwaggerDocsConfig docs;

        internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig, SwaggerDocsConfig docs)
        {
            this.httpConfig = httpConfig;
            this.docs = docs;
        }

        public void EnableSwaggerUi(Action<SwaggerUiConfig> configure)
        {
            // Whatever configure sets is dropped, since this SwaggerUiConfig holds no settings, so
            // nothing set there changes the page.
            configure(new SwaggerUiConfig());
            // Only this one address is served, with a static HTML page of tables, whereas
            // Swashbuckle serves the interactive swagger-ui application and its assets under
            // swagger/ui.
            httpConfig.Routes.MapHttpRoute("swagger_ui", "swagger/ui/index", null, null, new SwaggerHandler(r =>
                SwaggerHandler.Content(r, SwaggerUiConfig.Page(docs.Generate(httpConfig, r)), "text/html")));
        }
    }

    public class SwaggerUiConfig
    {
        /// <summary>The page: each operation with its parameters, then each definition with its fields.</summary>
        internal static string Page(JObject swagger)
        {
            var html = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + Text(swagger["info"]["title"]) + "</title></head><body>");
            html.Append("<h1>" + Text(swagger["info"]["title"]) + " " + Text(swagger["info"]["version"]) + "</h1>");
            foreach (JProperty path in swagger["paths"])
            {
                foreach (JProperty operation in path.Value)
                {
                    html.Append("<h2>" + operation.Name.ToUpperInvariant() + " " + Text(path.Name) + "</h2><p>" + Text(operation.Value["summary"]) + "</p>");
                    html.Append("<table><tr><th>parameter</th><th>in</th><th>type</th></tr>");
                    foreach (var parameter in operation.Value["parameters"])
                    {
                        html.Append(Row(parameter["name"], parameter["in"], TypeName(parameter["schema"] ?? parameter)));
                    }
                    html.Append("</table>");
                }
            }
            foreach (JProperty definition in swagger["definitions"])
            {
                html.Append("<h2>" + Text(definition.Name) + "</h2><p>" + Text(definition.Value["description"]) + "</p>");
                html.Append("<table><tr><th>field</th><th>type</th><th>description</th></tr>");
                foreach (JProperty field in definition.Value["properties"])
                {
                    html.Append(Row(field.Name, TypeName(field.Value), field.Value["description"]));
                }
                html.Append("</table>");
            }
            return html.Append("</body></html>").ToString();
        }

        private static string TypeName(JToken schema) => ((string)schema["$ref"])?.Replace("#/definitions/", "") ?? (string)schema["type"];

        private static string Row(params object[] cells) => "<tr>" + string.Concat(cells.Select(c => "<td>" + Text(c) + "</td>")) + "</tr>";

        private static string Text(object value) => SecurityElement.Escape(value?.ToString());
    }

    internal class SwaggerHandler : HttpMessageHandler
    {
        private readonly Func<HttpRequestMessage, HttpResponseMessage> respond;

        public SwaggerHandler(Func<HttpRequestMessage, HttpResponseMessage> respond) { this.respond = respond; }

        public static HttpResponseMessage Content(HttpRequestMessage request, string text, string mediaType) =>
            new HttpResponseMessage { Content = new StringContent(text, Encoding.UTF8, mediaType), RequestMessage = request };

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            Task.FromResult(respond(request));
    }
}

namespace Swashbuckle.Swagger
{
    internal class SwaggerGenerator
    {
        /// <summary>
        /// Only these types map to Swagger primitives, so an enum or a Guid falls through to an
        /// object definition with no fields, whereas Swashbuckle gives an enum its values and a
        /// Guid a uuid string.
        /// </summary>
        private static readonly Dictionary<Type, string[]> Primitives = new Dictionary<Type, string[]>
        {
            [typeof(string)] = new[] { "string" },
            [typeof(bool)] = new[] { "boolean" },
            [typeof(int)] = new[] { "integer", "int32" },
            [typeof(long)] = new[] { "integer", "int64" },
            [typeof(double)] = new[] { "number", "double" },
            [typeof(decimal)] = new[] { "number", "double" },
            [typeof(DateTime)] = new[] { "string", "date-time" },
        };

        private readonly Dictionary<string, string> summaries = new Dictionary<string, string>();
        private readonly JObject definitions = new JObject();

        /// <summary>
        /// Only each member's summary is kept, whereas Swashbuckle also reads remarks and param
        /// texts into descriptions.
        /// </summary>
        public SwaggerGenerator(IEnumerable<string> xmlCommentsPaths)
        {
            foreach (var member in xmlCommentsPaths.SelectMany(path => XDocument.Load(path).Descendants("member")))
            {
                var lines = ((string)member.Element("summary") ?? "").Split('\n').Select(l => l.Trim()).Where(l => l != "");
                summaries[(string)member.Attribute("name")] = string.Join(" ", lines);
            }
        }

        public JObject GetSwagger(IApiExplorer apiExplorer, HttpRequestMessage request, string version, string title)
        {
            var paths = new JObject();
            foreach (var api in apiExplorer.ApiDescriptions)
            {
                string path = "/" + api.RelativePath.Split('?')[0];
                var item = (JObject)paths[path];
                if (item == null)
                {
                    paths[path] = item = new JObject();
                }
                item[api.HttpMethod.Method.ToLowerInvariant()] = Operation(api);
            }
            // The document has no host or schemes fields, which Swashbuckle fills in from the
            // request's address.
            return new JObject
            {
                ["swagger"] = "2.0",
                ["info"] = new JObject { ["version"] = version, ["title"] = title },
                ["basePath"] = request.GetRequestContext().VirtualPathRoot,
                ["paths"] = paths,
                ["definitions"] = definitions,
            };
        }

        private JObject Operation(ApiDescription api)
        {
            var action = (ReflectedHttpActionDescriptor)api.ActionDescriptor;
            var method = action.MethodInfo;
            var parameterTypes = method.GetParameters().Select(p => p.ParameterType.FullName).ToArray();
            string id = "M:" + Name(method.DeclaringType) + "." + method.Name + (parameterTypes.Length == 0 ? "" : "(" + string.Join(",", parameterTypes) + ")");
            var response = new JObject { ["description"] = "OK" };
            var type = api.ResponseDescription.ResponseType ?? api.ResponseDescription.DeclaredType;
            if (type != null && !typeof(HttpResponseMessage).IsAssignableFrom(type) && !typeof(IHttpActionResult).IsAssignableFrom(type))
            {
                response["schema"] = Schema(type);
            }
            string controller = action.ControllerDescriptor.ControllerName;
            return Describe(new JObject
            {
                ["tags"] = new JArray(controller),
                ["operationId"] = action.GetCustomAttributes<SwaggerOperationAttribute>().FirstOrDefault()?.OperationId ?? controller + "_" + action.ActionName,
                ["parameters"] = new JArray(api.ParameterDescriptions.Select(p => Parameter(api, p))),
                ["responses"] = new JObject { ["200"] = response },
            }, "summary", id);
        }

        private JObject Parameter(ApiDescription api, ApiParameterDescription parameter)
        {
            bool body = parameter.Source == ApiParameterSource.FromBody;
            var json = new JObject
            {
                ["name"] = parameter.Name,
                ["in"] = body ? "body" : api.RelativePath.Split('?')[0].Contains("{" + parameter.Name + "}") ? "path" : "query",
                ["required"] = body || parameter.ParameterDescriptor?.IsOptional != true,
            };
            var schema = Schema(parameter.ParameterDescriptor?.ParameterType ?? typeof(string));
            if (body)
            {
                json["schema"] = schema;
            }
            else
            {
                json.Merge(schema);
            }
            return json;
        }

        private JObject Schema(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (Primitives.TryGetValue(type, out var primitive))
            {
                var json = new JObject { ["type"] = primitive[0] };
                if (primitive.Length > 1)
                {
                    json["format"] = primitive[1];
                }
                return json;
            }
            // A dictionary comes out as an array of objects with Key and Value fields here,
            // whereas Swashbuckle gives an object with additionalProperties.
            var item = type.GetInterface("IEnumerable`1")?.GetGenericArguments()[0];
            if (item != null)
            {
                return new JObject { ["type"] = "array", ["items"] = Schema(item) };
            }
            // Definitions are keyed by the short type name, so a second type of the same name is
            // pointed at the first one's definition, whereas Swashbuckle throws on such a clash.
            if (definitions[type.Name] == null)
            {
                var properties = new JObject();
                definitions[type.Name] = Describe(new JObject { ["type"] = "object", ["properties"] = properties }, "description", "T:" + Name(type));
                foreach (var property in type.GetProperties())
                {
                    properties[property.Name] = Describe(Schema(property.PropertyType), "description", "P:" + Name(property.DeclaringType) + "." + property.Name);
                }
            }
            return new JObject { ["$ref"] = "#/definitions/" + type.Name };
        }

        private JObject Describe(JObject json, string key, string memberId)
        {
            if (summaries.TryGetValue(memberId, out var text) && text != "")
            {
                json[key] = text;
            }
            return json;
        }

        private static string Name(Type type) => type.FullName.Replace('+', '.');
    }
}
