/*
 * Represents one object in the business view tree, carrying name, MoRef, object type and UUID
 * strings over TreeItem's type and children. BusinessViewData holds an array of these as its
 * excluded objects.
 */
namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{
	/// <summary>
	/// Summary description for VIObject.
	/// </summary>
	public class VIObject : TreeItem
	{
		public VIObject(){}

		private string name;
		private string moRef;
		private string objectType;
		private string uuid;
	
		public string Name	
		{	
			set {name = value;}	
			get {return name;}	
		}	
		public string MoRef	
		{	
			set {moRef = value;}	
			get {return moRef;}	
		}	
		public string ObjectType	
		{	
			set {objectType = value;}	
			get {return objectType;}	
		}
		public string UUID	
		{	
			set {uuid = value;}	
			get {return uuid;}	
		}
	}
}
