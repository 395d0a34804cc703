/*
 * Declares a named contract for a worker agent. It covers setting a stream, reading registration
 * info, forwarding REST requests, retrieving Linux performance data, and backing up databases to a
 * target path.
 */
using System.Threading.Tasks;

using MelneRio.Agent.DataCollectionService.Interface.RestProxy;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/IWorkerDataCollectionContract")]
	public interface IWorkerDataCollectionContract
	{
		[MethodDeclaration(Name = "SetStream")]
		Task SetStream(RpcUserStream stream);

		[MethodDeclaration(Name = "GetVbrInfo")]
		VbrRegistrationInfo GetVbrInfo();

		/// <summary>
		/// Uses the same request and response types as the REST proxy interface's HttpSendAsync.
		/// </summary>
		[MethodDeclaration(Name = "MakeRestRequestAsync")]
		Task<RestProxyResponse> MakeRestRequestAsync(RestProxyRequest request, System.Threading.CancellationToken cancellation);

		[MethodDeclaration(Name = "RetrieveLinuxPerformanceData")]
		Task<PerformanceData> RetrieveLinuxPerformanceData(System.Threading.CancellationToken cancellation);

		[MethodDeclaration(Name = "RetrieveLinuxStaticPerformanceData")]
		Task<StaticPerformanceData> RetrieveLinuxStaticPerformanceData(System.Threading.CancellationToken cancellation);

		/// <summary>
		/// Declares 120*1000 = 120000 ms, two minutes. No other method here declares a timeout, and
		/// this one takes no cancellation token.
		/// </summary>
		[MethodDeclaration(Name = "PerformDatabasesBackup", TimeoutMilliseconds = 120*1000)]
		Task<string[]> PerformDatabasesBackup(string targetPath);
	}
}
