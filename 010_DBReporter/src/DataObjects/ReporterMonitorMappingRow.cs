/*
 * Maps a reporter object ID (int) to a monitor object ID (long). It has no base class and no
 * checks.
 */
namespace DBReporter.DataObjects
{
	using System.Xml.Serialization;

	public class ReporterMonitorMappingRow
	{
		private int _reporterObjectID;
		private long _monitorObjectID;

		

		public int ReporterObjectID
		{
			get { return _reporterObjectID; }
			set { _reporterObjectID = value; }
		}
		
		/// <summary>
		/// Declared long, wider than the int reporter side, so monitor IDs above 2,147,483,647 fit.
		/// </summary>
		public long MonitorObjectID
		{
			get { return _monitorObjectID; }
			set { _monitorObjectID = value; }
		}
		public ReporterMonitorMappingRow()
		{
			
		}
		public ReporterMonitorMappingRow(int _reporterObjectID, long _monitorObjectID)
		{
			this.ReporterObjectID = _reporterObjectID;
			this.MonitorObjectID = _monitorObjectID;
		}


	}
}
