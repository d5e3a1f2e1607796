// Stand-in for ASP.NET Web API CORS (Microsoft.AspNet.WebApi.Cors), which no registry here serves. It holds
// only the members this project calls, written from those callers: one policy for the whole program,
// applied by a Web API message handler that answers preflights and marks the responses.
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Cors;

namespace System.Web.Http.Cors
{
    /// <summary>A CORS policy: comma-separated origins, headers and methods, or "*" for any.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class EnableCorsAttribute : Attribute
    {
        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            Origins = origins;
            Headers = headers;
            Methods = methods;
        }

        public string Origins { get; }

        public string Headers { get; }

        public string Methods { get; }
    }
}

namespace System.Web.Http
{
    public static class CorsHttpConfigurationExtensions
    {
        /// <summary>Applies the policy to every request that carries an Origin header.</summary>
        public static void EnableCors(this HttpConfiguration httpConfiguration, EnableCorsAttribute defaultPolicyProvider)
        {
            httpConfiguration.MessageHandlers.Add(new CorsMessageHandler(defaultPolicyProvider));
        }

        private class CorsMessageHandler : DelegatingHandler
        {
            private readonly EnableCorsAttribute policy;

            public CorsMessageHandler(EnableCorsAttribute policy) { this.policy = policy; }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                string origin = request.Headers.TryGetValues("Origin", out var origins) ? origins.First() : null;
                if (origin == null || (policy.Origins != "*" && !policy.Origins.Split(',').Select(o => o.Trim()).Contains(origin)))
                {
                    return await base.SendAsync(request, cancellationToken);
                }
                HttpResponseMessage response;
                if (request.Method == HttpMethod.Options && request.Headers.TryGetValues("Access-Control-Request-Method", out var method))
                {
                    response = request.CreateResponse(HttpStatusCode.OK);
                    response.Headers.Add("Access-Control-Allow-Methods", policy.Methods == "*" ? method.First() : policy.Methods);
                    if (request.Headers.TryGetValues("Access-Control-Request-Headers", out var headers))
                    {
                        response.Headers.Add("Access-Control-Allow-Headers", policy.Headers == "*" ? string.Join(",", headers) : policy.Headers);
                    }
                }
                else
                {
                    response = await base.SendAsync(request, cancellationToken);
                }
                response.Headers.Add("Access-Control-Allow-Origin", policy.Origins == "*" ? "*" : origin);
                return response;
            }
        }
    }
}
