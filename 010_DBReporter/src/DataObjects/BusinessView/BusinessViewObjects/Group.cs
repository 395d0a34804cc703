/*
 * Describes a group node in the business view tree: a name, friendly name and description on top
 * of TreeItem's type and child list. No value is validated.
 */
namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{
    /// <summary>
    /// Summary description for Group.
    /// </summary>
    public class Group : TreeItem
    {
        public Group(){}

        private string name;
        private string friendlyName;
        private string description;
	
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
        public string Description	
        {	
            set {description = value;}	
            get {return description;}	
        }
    }
}
