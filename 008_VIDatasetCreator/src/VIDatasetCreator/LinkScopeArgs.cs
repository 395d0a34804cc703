using System.Collections.Generic;

namespace VIDatasetCreator
{
	/// <summary>
	/// After attaching to LinksReady event of VcDataSetEvents this class is being input argument(event args).
	/// Holds information about link properties between datastore, lun and vm for observers.
	/// </summary>
	public class LinkScopeArgs : System.EventArgs
	{
		/// <summary>
		/// Link rows grouped by a string key; each key can map to several property rows.
		/// </summary>
		public IDictionary<string, List<DataSets.ObjectPropertyRow>> links;
	}
}
