/*
 * Exposes two nullable USN values, Usn and LowerUsn; either may be absent.
 */
namespace MelneRio.Collector.Backup
{
	public interface IIncrementalCollection
	{
		long? Usn { get; }
		long? LowerUsn { get; }
	}

}
