namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
	/// <summary>
	/// Alarm entity
	/// </summary>
	public class AlarmAssignment
	{
		/// <summary>
		/// Object id on which the alarm is assigned.
		/// </summary>
		public long ObjectId { get; set; }

		/// <summary>
		/// Object name on which the alarm is assigned
		/// </summary>
		public string ObjectName { get; set; }

		/// <summary>
		/// Object type on which the alarm is assigned
		/// Possible values [Folder, Host, Datastore, DatastoreCluster, Vm, Backup, Repository, Proxy, ScaleOutRepositoryExtent, Agent, Unknown]
		/// </summary>
		public AlarmAssignmentObjectType ObjectType { get; set; }
	}
}
