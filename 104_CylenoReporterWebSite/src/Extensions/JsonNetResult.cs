using System.Web;
using Newtonsoft.Json;

namespace Cyleno.Reporter.WebSite.Extensions
{
    /// <summary>Data written as a JSON response (Newtonsoft, so the models' JsonProperty names apply).</summary>
    public class JsonNetResult
    {
        public object Data { get; set; }

        public void WriteResponse(HttpResponseBase response)
        {
            response.ContentType = "application/json";
            response.Write(JsonConvert.SerializeObject(Data));
        }
    }
}
