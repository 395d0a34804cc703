/*
 * Bundles one business view: its options object plus arrays of categories, rules, servers,
 * dashboard entries and excluded objects. With no constructor of its own, every member starts
 * null. The setters store the given array reference rather than a copy, so later changes to that
 * array show through the getters.
 */
namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{
    public class BusinessViewData
    {
        BusinessViewOptions bvOptions;
        Category[] categories;
        RuleInfo[] ruleInfo;
        ServerInfo[] serverInfo;
        DashboardInfo[] dashboardInfo;
        VIObject[] excludedObjects;

        public BusinessViewOptions BusinessViewOptions
        {
            set {bvOptions = value;}
            get {return bvOptions;}
        }
        public Category[] Categories
        {
            set {categories = value;}
            get {return categories;}
        }
    
        public RuleInfo[] RuleInfo
        {
            set {ruleInfo = value;}
            get {return ruleInfo;}
        }

        public ServerInfo[] ServerInfo
        {
            set {serverInfo = value;}
            get {return serverInfo;}
        }

        public DashboardInfo[] DashboardInfo
        {
            set {dashboardInfo = value;}
            get {return dashboardInfo;}
        }
        
        public VIObject[] ExcludedObjects
        {
            set {excludedObjects = value;}
            get {return excludedObjects;}
        }
    }
}
