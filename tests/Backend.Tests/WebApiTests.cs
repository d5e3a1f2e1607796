/*
 * Runs the Web API as a separate process and tests it over HTTP. WebApiHost starts the host script
 * on a free port and waits until the Swagger document answers. The WebCollection fixture shares
 * one host across every WebApiTests test and disposes it after the last one. Check builds a signed
 * checkMchExist request from the Web.config key and reduces the JSON answer to code, status and
 * message. ApiTestServiceTests call the ApiTestService helpers directly, without the host.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebApi.Service;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The program as the README starts it (stubs/host/start.sh) on a free port, with its own database;
    /// stopped, nginx and the FastCGI server with it, after the tests.
    /// </summary>
    public class WebApiHost : IDisposable
    {
        private readonly Process script;
        private readonly StringBuilder output = new StringBuilder();

        public WebApiHost()
        {
            // Binding to port 0 lets the OS pick a free port; the listener is stopped straight
            // away so the script can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            script = Process.Start(new ProcessStartInfo("bash", "stubs/host/start.sh " + port)
            {
                WorkingDirectory = Database.Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Output and error lines arrive on thread-pool threads, so both handlers append under
            // the same lock that Output reads under.
            script.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            script.ErrorDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            script.BeginOutputReadLine();
            script.BeginErrorReadLine();
            // Polls every 500 ms; once 300 retries have failed or the script has exited, the
            // exception filter stops matching and the AggregateException escapes, failing the
            // fixture.
            for (int i = 0; ; i++)
            {
                try
                {
                    Client.GetStringAsync(Url + "swagger/docs/v1").Wait();
                    break;
                }
                catch (AggregateException) when (i < 300 && !script.HasExited)
                {
                    Thread.Sleep(500);
                }
            }
        }

        public string Url { get; }

        public HttpClient Client { get; } = new HttpClient();

        public string Output { get { lock (output) return output.ToString(); } }

        public void Dispose()
        {
            // kill sends SIGTERM to the bash process, and the fixture then waits for that process
            // to exit before disposing the client.
            Process.Start("kill", "-TERM " + script.Id).WaitForExit();
            script.WaitForExit();
            Client.Dispose();
        }
    }

    /// <summary>
    /// ICollectionFixture makes xUnit create one WebApiHost for the whole web collection and hand
    /// it to each test class constructor.
    /// </summary>
    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<WebApiHost>
    {
    }

    [Collection("web")]
    public class WebApiTests
    {
        private static readonly string App = Path.Combine(Database.Root, "WebApi");
        private readonly WebApiHost host;

        public WebApiTests(WebApiHost host) { this.host = host; }

        /// <summary>
        /// Returns the value of the add element whose key attribute matches, reloading Web.config
        /// on every call; Single throws if the key is absent or repeated.
        /// </summary>
        private static string Setting(string key) =>
            (string)XDocument.Load(Path.Combine(App, "Web.config")).Descendants("add").Single(a => (string)a.Attribute("key") == key).Attribute("value");

        /// <summary>Posts a signed ApiTestInput; answers "code status message".</summary>
        private string Check(string channel, string company, string mobile, string sign = null, bool form = false)
        {
            // Ordinal sorting fixes the order channel_code, company_name, mobile, request_number,
            // timestamp in the string to sign.
            var input = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["channel_code"] = channel, ["company_name"] = company, ["mobile"] = mobile, ["request_number"] = "r1", ["timestamp"] = "1700000000000",
            };
            // The pairs are joined as key=value with & and followed by &key= and the configured
            // key. Their MD5 in upper-case hex becomes sign, which is added only after hashing, so
            // it is never signed itself. A sign argument replaces the computed one.
            var signed = string.Join("&", input.Select(p => p.Key + "=" + p.Value)) + "&key=" + Setting("key");
            input["sign"] = sign ?? string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(signed)).Select(b => b.ToString("X2")));
            var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
            // With form set, the fields go through ApiTestService.Post; otherwise they go as a
            // JSON body. Fields missing from the answer print as empty, hence the double space
            // when status is absent.
            var answer = JObject.Parse(form ? ApiTestService.Post(host.Url + "api/apitest/checkMchExist", new Dictionary<string, string>(input))
                : host.Client.PostAsync(host.Url + "api/apitest/checkMchExist", content).Result.Content.ReadAsStringAsync().Result);
            return answer["code"] + " " + answer["status"] + " " + answer["message"];
        }

        [Fact]
        public void CheckMchExistAnswersEachCase()
        {
            string channel = Setting("channel_code"), company = "商户" + Guid.NewGuid(), mobile = Guid.NewGuid().ToString();
            // An empty mobile gives code 10004 with no status.
            Assert.Equal("10004  缺少参数", Check(channel, company, ""));
            Assert.Equal("10001  签名校验失败！", Check(channel, company, mobile, "WRONG"));
            Assert.Equal("0 0 商户手机号都不存在", Check(channel, company, mobile));
            // The merchant row is written straight into the app's SQLite file so the next calls
            // find the company or the mobile already in use.
            using (var db = new PetaPoco.Database("Data Source=" + Path.Combine(App, "App_Data", "WebApi.sqlite"), "SqlServerStandIn"))
            {
                db.Execute("INSERT INTO m_basic (company_name, mobile) VALUES (@0, @1)", company, mobile);
            }
            Assert.Equal("0 1 商户名称已存在且使用中", Check(channel, company, "other"));
            Assert.Equal("0 2 手机号已存在且使用中", Check(channel, "other", mobile));
            // An unknown channel gives 10002 even though the sign is computed correctly.
            Assert.Equal("10002 0 渠道号不存在", Check("other", "other", "other"));
            var noBody = JObject.Parse(host.Client.PostAsync(host.Url + "api/apitest/checkMchExist", new StringContent("", Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result);
            Assert.Equal((10000, "网络异常"), ((int)noBody["code"], (string)noBody["message"]));
        }

        [Fact]
        public void SwaggerDocumentsTheEndpoint()
        {
            var doc = JObject.Parse(host.Client.GetStringAsync(host.Url + "swagger/docs/v1").Result);
            var operation = doc["paths"]["/api/apitest/checkMchExist"]["post"];
            Assert.Equal("商户校验接口", (string)operation["summary"]);
            Assert.Equal("#/definitions/ApiTestInput", (string)operation["parameters"][0]["schema"]["$ref"]);
            Assert.Equal("商户名称 m_basic.company_name", (string)doc["definitions"]["ApiTestInput"]["properties"]["company_name"]["description"]);
            var page = host.Client.GetStringAsync(host.Url + "swagger/ui/index").Result;
            Assert.Contains("<h2>POST /api/apitest/checkMchExist</h2><p>商户校验接口</p>", page);
            Assert.Contains("<tr><td>company_name</td><td>string</td><td>商户名称 m_basic.company_name</td></tr>", page);
        }

        [Fact]
        public void CrossOriginRequestsAreAllowed()
        {
            var preflight = new HttpRequestMessage(HttpMethod.Options, host.Url + "api/apitest/checkMchExist");
            preflight.Headers.Add("Origin", "http://other.example");
            preflight.Headers.Add("Access-Control-Request-Method", "POST");
            var answer = host.Client.SendAsync(preflight).Result;
            Assert.Equal("*", answer.Headers.GetValues("Access-Control-Allow-Origin").Single());
            Assert.Equal("POST", answer.Headers.GetValues("Access-Control-Allow-Methods").Single());
            var post = new HttpRequestMessage(HttpMethod.Post, host.Url + "api/apitest/checkMchExist") { Content = new StringContent("{}", Encoding.UTF8, "application/json") };
            post.Headers.Add("Origin", "http://other.example");
            Assert.Equal("*", host.Client.SendAsync(post).Result.Headers.GetValues("Access-Control-Allow-Origin").Single());
            // A GET of the docs, sent without an Origin header, carries no Allow-Origin header.
            Assert.False(host.Client.GetAsync(host.Url + "swagger/docs/v1").Result.Headers.Contains("Access-Control-Allow-Origin"));
        }

        [Fact]
        public void ProgramStartsWithBothServicePartsAndNoError()
        {
            Assert.True(File.Exists(Path.Combine(App, "bin", "Mall.Service.dll")));
            Assert.True(File.Exists(Path.Combine(App, "bin", "MELLETOR.Service.dll")));
            // Fails if the captured output mentions an exception or has a log line marked in
            // brackets at error level or above.
            Assert.DoesNotMatch(@"Exception|\[(emerg|alert|crit|error)\]", host.Output);
        }

        [Fact]
        public void PostSendsAFormAndReturnsTheAnswer()
        {
            var fields = new Dictionary<string, string> { ["timestamp"] = "1", ["sign"] = "WRONG", ["channel_code"] = "c", ["company_name"] = "n", ["mobile"] = "m" };
            Assert.Equal(10001, (int)JObject.Parse(ApiTestService.Post(host.Url + "api/apitest/checkMchExist", fields))["code"]);
            // The company name holds &, =, + and a space, so the form encoding must keep them
            // intact for the sign to verify.
            Assert.Equal("0 0 商户手机号都不存在", Check(Setting("channel_code"), "A&B=C+商户 " + Guid.NewGuid(), Guid.NewGuid().ToString(), form: true));
        }
    }

    public class ApiTestServiceTests
    {
        public class Stamp
        {
            public string Name { get; set; }

            public DateTime At { get; set; }
        }

        [Fact]
        public void JsonRoundTripsDatesAsText()
        {
            var at = new DateTime(2020, 1, 2, 3, 4, 5);
            // ObjectToJson writes DateTime as yyyy-MM-dd HH:mm:ss text, and JsonToObject reads
            // that form back to the same value.
            string json = ApiTestService.ObjectToJson(new Stamp { Name = "a", At = at });
            Assert.Contains("\"At\":\"2020-01-02 03:04:05\"", json);
            var back = ApiTestService.JsonToObject<Stamp>(json);
            Assert.Equal("a", back.Name);
            Assert.Equal(at, back.At);
        }

        [Fact]
        public void ToDateTimeReadsMillisecondsSince1970()
        {
            // 1577934245000 ms is 18263 days plus 11045 s after the epoch, which matches the
            // expected UTC time; the helper returns it converted to local time.
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToLocalTime(), ApiTestService.ToDateTime(1577934245000));
        }
    }
}
