/*
 * Describes a disposable REST proxy that sends one request asynchronously and returns its
 * response, with cancellation optional.
 */
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

using MelneRio.Agent.DataCollectionService.Interface.RestProxy;

namespace MelneRio.Agent.DataCollectionService.Interface.RestProxy
{
	public interface IRestProxy : System.IDisposable
	{
		Task<RestProxyResponse> HttpSendAsync(RestProxyRequest restRequest, System.Threading.CancellationToken cancel = default);
	}
}
