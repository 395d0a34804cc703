/*
 * Carries the counts for one category on a dashboard, namely uncategorized, pending approval and
 * categorized, alongside the category name. Under Serializable the private field names are part of
 * the binary form. XmlSerializer and SOAP use the public property names instead, so renaming
 * either side changes the stored shape.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{
	[Serializable] 
	[XmlInclude(typeof(DBReporter.DataObjects.BusinessView.BusinessViewObjects.DashboardInfoData))] 
	[SoapInclude(typeof(DBReporter.DataObjects.BusinessView.BusinessViewObjects.DashboardInfoData))] 
	public class DashboardInfoData
	{		
		//don't change variables names beacause of serialization
		string _categoryNameField;
		int	_countUncategorizedField;
		int	_countPendingApprovalField;
		int _countCategorizedField;
		/// <summary>
		/// CategoryName is the only property here whose name lacks the Field suffix, so its XML
		/// element name breaks the pattern of the three counts.
		/// </summary>
		public string	CategoryName
		{
			set {_categoryNameField = value;}	
			get {return _categoryNameField;}	
		}	
		public int CountUncategorizedField
		{	
			set {_countUncategorizedField = value;}
			get {return _countUncategorizedField;}
		}
		public int	CountPendingApprovalField
		{
			set {_countPendingApprovalField = value;}
			get {return _countPendingApprovalField;}
		}		
		public int	CountCategorizedField
		{
			set {_countCategorizedField = value;}
			get {return _countCategorizedField;}
		}
		
		/// <summary>
		/// Parameterless constructor used by the XML and SOAP serializers.
		/// </summary>
		public DashboardInfoData()
		{
		}

		/// <summary>
		/// Creates the counts for one category.
		/// </summary>
		public DashboardInfoData(string i_CategoryName,int i_CountUncategorized, int i_CountPendingApproval,int i_CountCategorized)
		{
			// Counts are taken as given, and negative values are not rejected.
			this.CategoryName = i_CategoryName;
			this.CountUncategorizedField = i_CountUncategorized;
			this.CountPendingApprovalField = i_CountPendingApproval;
			this.CountCategorizedField = i_CountCategorized;
		}
	}
}
