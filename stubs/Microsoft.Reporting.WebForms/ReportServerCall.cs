// Stand-in code: the call a report server stand-in (stubs/SsrsStandIn) answers, one JSON request per method, in place of SSRS's SOAP.
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>Public for the SSRS proxies stand-in (stubs/SsrsProxies), which calls the same server.</summary>
    public static class ReportServerCall
    {
        /// <summary>
        /// POSTs {"Method", "Args"} to the service address with Basic authentication from the credentials;
        /// an error answer ({"Code", "Message"}) is thrown as ReportServerException.
        /// </summary>
        public static JObject Invoke(Uri service, ICredentials credentials, int timeout, string method, object args)
        {
            using (var client = new HttpClient { Timeout = TimeSpan.FromMilliseconds(timeout) })
            {
                var credential = credentials?.GetCredential(service, "Basic");
                if (credential != null)
                {
                    var user = string.IsNullOrEmpty(credential.Domain) ? credential.UserName : credential.Domain + "\\" + credential.UserName;
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + credential.Password)));
                }
                var body = new StringContent(JsonConvert.SerializeObject(new { Method = method, Args = args }), Encoding.UTF8, "application/json");
                var response = client.PostAsync(service, body).GetAwaiter().GetResult();
                var answer = JObject.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                if (!response.IsSuccessStatusCode)
                    throw new ReportServerException((string)answer["Message"], (string)answer["Code"]);
                return answer;
            }
        }
    }
}
