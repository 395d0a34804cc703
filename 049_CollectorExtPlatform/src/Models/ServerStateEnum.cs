namespace Collector.ExtPlatform.Models
{
	public enum ServerStateEnum
	{
		/// <summary>
		/// Explicit numbers keep stored or exchanged states stable.
		/// </summary>
		Available = 0,
		NotAvailable = 1,
		RequiredUpgrade = 2,
		UpdateExists = 3,
		UnsupportedVersion = 4,
		Failed = 5,
		// The states the loaders set: not known yet, working, and nothing changed since the last pass.
		Unknown = 6,
		Normal = 7,
		NoChanges = 8
	}
}
