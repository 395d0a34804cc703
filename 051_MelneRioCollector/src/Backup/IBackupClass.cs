/*
 * Exposes read-only settings describing how one class is backed up to a table.
 */
namespace MelneRio.Collector.Backup
{
	public interface IBackupClass
	{
		string Namespace { get; }
		string Table { get; }
		bool Tombstone { get; }
		string Related { get; }
        bool Update { get; }
	}
}
