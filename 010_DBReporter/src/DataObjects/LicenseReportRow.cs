/*
 * Holds a generated license report stored in three formats as raw byte arrays, together with its
 * creation date and the inherited ID.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class LicenseReportRow: BaseDataObject
	{
		private DateTime _creationDate;
		private byte[] _reportPDF;
		private byte[] _reportEXCEL;
		private byte[] _reportCSV;

		/// <summary>
		/// Not serialized to XML, so the creation date does not survive an XmlSerializer round
		/// trip.
		/// </summary>
		[XmlIgnore]
		public DateTime CreationDate
		{
			get { return _creationDate; }
			set { _creationDate = value; }
		}
		
		/// <summary>
		/// XmlSerializer writes byte arrays as base64 text.
		/// </summary>
		public byte[] ReportPDF
		{
			get { return _reportPDF; }
			set { _reportPDF = value; }
		}
		
		public byte[] ReportEXCEL
		{
			get { return _reportEXCEL; }
			set { _reportEXCEL = value; }
		}
		
		public byte[] ReportCSV
		{
			get { return _reportCSV; }
			set { _reportCSV = value; }
		}
		public LicenseReportRow()
			: base()
		{
			
		}
		public LicenseReportRow(int _id, DateTime _creationDate, byte[] _reportPDF, byte[] _reportEXCEL, byte[] _reportCSV)
			: base()
		{
			this.ID = _id;
			this.CreationDate = _creationDate;
			this.ReportPDF = _reportPDF;
			this.ReportEXCEL = _reportEXCEL;
			this.ReportCSV = _reportCSV;
		}


	}
}
