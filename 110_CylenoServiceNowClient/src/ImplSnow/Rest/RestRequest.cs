using System;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace Cyleno.ServiceNow.Client.ImplSnow.Rest
{
	/// <summary>
	/// One call of the instance's REST API: method, full address and, for POST and PUT, the JSON body.
	/// </summary>
	internal class RestRequest
	{
		public HttpMethod Method { get; set; } = HttpMethod.Get;
		public Uri UriRelative { get; set; }
		public JObject Content { get; set; }
	}

	/// <summary>
	/// The answer: status, the "result" member of the body read as T on success, and the instance's error
	/// text otherwise.
	/// </summary>
	internal class RestResponse<T>
	{
		public HttpStatusCode StatusCode { get; set; }
		public bool IsSuccessStatusCode => (int)StatusCode >= 200 && (int)StatusCode <= 299;
		public T Value { get; set; }
		public string Error { get; set; }
		public int? TotalCount { get; set; }
	}
}
