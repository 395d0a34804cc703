namespace VISoap.TagsRetriever
{
	using System;

	/// <summary>
	/// Describes one inventory service endpoint. Values are stored as given, with no null or format
	/// checks.
	/// </summary>
	public class CInventoryServiceInfo
	{
		#region properties

		/// <summary>
		/// Service instance id
		/// </summary>
		public string InstanceId { get; }

		/// <summary>
		/// Service key
		/// </summary>
		public string ServiceKey { get; }

		/// <summary>
		/// Service URI
		/// </summary>
		public Uri ServiceUri { get; }

		#endregion properties

		#region constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="instanceId"></param>
		/// <param name="serviceKey"></param>
		/// <param name="serviceUri"></param>
		public CInventoryServiceInfo(string instanceId, string serviceKey, Uri serviceUri)
		{
			this.InstanceId = instanceId;
			this.ServiceKey = serviceKey;
			this.ServiceUri = serviceUri;
		}

		#endregion constructors

		#region public methods

		/// <summary>
		/// overridden ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Used for logging. A null member prints as empty quotes.
			return $"InstanceId: '{this.InstanceId}', ServiceKey: '{this.ServiceKey}', ServiceUri: '{this.ServiceUri}'";
		}

		#endregion public methods
	}
}
