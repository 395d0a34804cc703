using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.ServiceNow.Client.ImplSnow.Rest
{
	/// <summary>
	/// Sends one table API request and returns its parsed result or error.
	/// </summary>
	internal interface IRestConnector
	{
		Task<RestResponse<T>> SendAsync<T>(RestRequest request, CancellationToken cancel);
	}
}
