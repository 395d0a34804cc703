/*
 * Disposable connector that sends one REST request asynchronously and returns its response.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Collector.ExtPlatform.Rest
{
	public interface IRestConnector : IDisposable
	{
		Task<RestResponse> SendAsync(RestRequest request, CancellationToken cancel);
	}
}
