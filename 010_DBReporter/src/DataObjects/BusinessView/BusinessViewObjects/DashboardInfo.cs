/*
 * Represents one dashboard entry for an object type: a visibility flag, the type name, and a list
 * of per-category counts held as DashboardInfoData. The class is marked for XML and SOAP
 * serialization and exposes both public fields and properties, which XmlSerializer writes alike.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{

	[Serializable]
	[XmlInclude(typeof(DBReporter.DataObjects.BusinessView.BusinessViewObjects.DashboardInfo))]
	[SoapInclude(typeof(DBReporter.DataObjects.BusinessView.BusinessViewObjects.DashboardInfo))]
	public class DashboardInfo
	{
		bool _visible;
		public bool Visible
		{
			set {_visible = value;}
			get {return _visible;}
		}
		public string ObjectTypeName=string.Empty;
		/// <summary>
		/// ObjectTypeNameField is separate storage from the public ObjectTypeName field. The
		/// constructor sets only the field, so this property stays null unless it is assigned.
		/// </summary>
		string _objectTypeNameField;
		public string ObjectTypeNameField
		{	
			set {_objectTypeNameField = value;}	
			get {return _objectTypeNameField;}	
		}
		public List<DBReporter.DataObjects.BusinessView.BusinessViewObjects.DashboardInfoData> Data = new List<DBReporter.DataObjects.BusinessView.BusinessViewObjects.DashboardInfoData>();
		List<DBReporter.DataObjects.BusinessView.BusinessViewObjects.DashboardInfoData> _dataField;

		public List<DBReporter.DataObjects.BusinessView.BusinessViewObjects.DashboardInfoData> DataField
		{
			set {_dataField = value;}
			get {return _dataField;}
		}
		
		/// <summary>
		/// Parameterless constructor used by the XML and SOAP serializers.
		/// </summary>
		public DashboardInfo()
		{
		}

		public DashboardInfo(string i_ObjectTypeName, List<DBReporter.DataObjects.BusinessView.BusinessViewObjects.DashboardInfoData> i_Data, bool i_Visible)
		{
			ObjectTypeName = i_ObjectTypeName;
			// Replaces the starting empty list with the caller's list reference, so passing null
			// leaves Data null.
			Data = i_Data;
			Visible = i_Visible;
		}
	}
}
