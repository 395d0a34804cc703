namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
	/// <summary>
	/// Alarm entity
	/// </summary>
	public class AlarmSource
	{
		/// <summary>
		/// Source id
		/// </summary>
		public long ObjectId { get; set; }

		/// <summary>
		/// Source object name
		/// </summary>
		public string ObjectName { get; set; }

		/// <summary>
		/// Source object type
		/// Possible values [License, DatabaseServer, AlarmServer, Host, Cluster, SpecificHost, Datastore, DatastoreCluster, VirtualMachine]
		/// </summary>
		public AlarmSourceObjectType ObjectType { get; set; }
	}
}
