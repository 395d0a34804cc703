namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
	/// <summary>
	/// Links a VBR object to its parent. Parent fields are nullable, so a top-level object, such as
	/// a backup server, can carry no parent at all; ParentType is null then, while ObjectType is
	/// always set.
	/// </summary>
	public class VbrObjectRelationsInfo
	{
		/// <summary>
		/// VBR object id
		/// </summary>
		/// <example>289941</example>
		public long ObjectId { get; set; }

		/// <summary>
		/// VBR object name
		/// </summary>
		public string ObjectName { get; set; }

		/// <summary>
		/// Type of the VBR object
		/// Possible values [TapeServer, TapeLibrary, TapeMediaPool, TapeTape, TapeEncryptionKey, TapeLibraryDrive, BackupServer, Proxy, Repository, ScaleOutRepository, CloudConnectRepository, WanAccelerator, BackupJob, VirtualMachine, ExternalRepository, Agent, Oracle, SqlInstance, BackupCopyJob]
		/// </summary>
		/// <example>Proxy</example>
		public VbrObjectType ObjectType { get; set; }

		/// <summary>
		/// Object id of the parent VBR object
		/// </summary>
		/// <example>12</example>
		public long? ParentId { get; set; }

		/// <summary>
		/// Name of the parent VBR object
		/// </summary>
		public string ParentName { get; set; }

		/// <summary>
		/// Type of the parent VBR object
		/// Possible values [TapeServer, TapeLibrary, TapeMediaPool, TapeTape, TapeEncryptionKey, TapeLibraryDrive, BackupServer, Proxy, Repository, ScaleOutRepository, CloudConnectRepository, WanAccelerator, BackupJob, VirtualMachine, ExternalRepository, Agent, Oracle, SqlInstance, BackupCopyJob]
		/// </summary>
		/// <example>Repository</example>
		public VbrObjectType? ParentType { get; set; }
	}
}
