/*
 * Describes a category node in the business view tree, inheriting Type and Childs from TreeItem so
 * it can hold child items. It adds name, friendly name and object type text, a dynamic group
 * expression and two flags. The expression is set independently of IsDynamicGroup, so this class
 * does not keep the two consistent.
 */
namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{
    /// <summary>
    /// Summary description for Category.
    /// </summary>
    public class Category : TreeItem
    {
        public Category(){}

        private string name;
        private string friendlyName;
        private string objectTypeName;
        private string dynamicGroupExpression;
        private bool dashboardNotSet;
        private bool isDynamicGroup;
	
        public string Name	
        {	
            set {name = value;}	
            get {return name;}	
        }	
        public string FriendlyName	
        {	
            set {friendlyName = value;}	
            get {return friendlyName;}	
        }	
        public string ObjectTypeName	
        {	
            set {objectTypeName = value;}	
            get {return objectTypeName;}	
        }	
        public string DynamicGroupExpression	
        {	
            set {dynamicGroupExpression = value;}	
            get {return dynamicGroupExpression;}	
        }	
        public bool DashboardNotSet	
        {	
            set {dashboardNotSet = value;}	
            get {return dashboardNotSet;}	
        }	
        public bool IsDynamicGroup	
        {	
            set {isDynamicGroup = value;}	
            get {return isDynamicGroup;}	
        }
    }
}
