/*
 * Describes the data collection service as seen by its consumers. It exposes a connection state
 * with a change event, a channel, the agent's kind, and an async way to obtain the worker
 * contract.
 */
using System.Threading.Tasks;

using Cyleno.DM.Requester.Interaction;
using MelneRio.Agent.Interface;

namespace MelneRio.Agent.DataCollectionService.Interface
{
	public interface IDataCollectionService
	{
		ServiceState							State				    { get; }
		event System.EventHandler<ServiceState> OnServiceStateChanged	;

		Channel GetChannel();

		bool IsWorkerAgent { get; }
		Models.AgentType AgentType { get; }

		Task<IWorkerDataCollectionContract> GetWorkerDataCollectionContractAsync(System.Threading.CancellationToken cancellation);

		/// <summary>
		/// Disconnected is listed first, so it is the enum's default value 0.
		/// </summary>
		public enum ServiceState
		{
			Disconnected,
			Connected    ,
		}
	}
}
