/*
 * Declares a named contract for pulling notification messages in batches and then acknowledging
 * them.
 */
using System.Threading.Tasks;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/INotificationMessageContract")]
	public interface INotificationMessageContract
	{
		/// <summary>
		/// The batch is bounded by a byte size, and the nullable last ordinal id lets a caller omit
		/// a starting point.
		/// </summary>
		[MethodDeclaration(Name = "GetAsync")]
		Task<NotificationMessagesResultDto> GetAsync(long byteSize, long? lastMessageOrdinalId);

		/// <summary>
		/// Acknowledgement is sent as an array of id intervals, not as individual ids.
		/// </summary>
		[MethodDeclaration(Name = "AcceptAsync")]
		Task AcceptAsync(IdentifiersIntervalDto[] notificationMessageIds);
	}
}
