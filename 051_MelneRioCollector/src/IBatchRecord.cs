using System;

namespace MelneRio.Collector
{
	/// <summary>
	/// A record sent as part of a batch: the batch's id, and whether it is the batch's last record (the data
	/// collection service, 021, caches a batch's notifications together).
	/// </summary>
	public interface IBatchRecord : IRecord
	{
		Guid Batch { get; }
		bool Last { get; }
	}
}
