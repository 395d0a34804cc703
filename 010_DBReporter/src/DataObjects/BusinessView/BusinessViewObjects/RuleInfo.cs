/*
 * Holds one rule as shown in the business view. It records the rule's ID, priority, name and
 * description, the object type, group and category it concerns, what it applies to, its rule and
 * apply types, its condition text, and the server it belongs to. Every member except ID and
 * Priority is a string. ServerName is a public field rather than a property, and no setter checks
 * its value.
 */
namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{	 
    /// <summary>
    /// Summary description for RuleInfo.
    /// </summary>
    public class RuleInfo
    {
        private int id;
        private int priority;
        private string name;
        private string description;
        private string objectType;
        private string group;
        private string category;
        private string appliedTo;
        private string appliedToObject;
        private string ruleType;
        private string applyType;
        private string condition;
        /// <summary>
        /// A public field with no backing property, so code that enumerates only properties does
        /// not see it.
        /// </summary>
        public string ServerName;
	
        public int ID	
        {	
            set {id = value;}	
            get {return id;}	
        }	
        public int Priority	
        {	
            set {priority = value;}	
            get {return priority;}	
        }	
        public string Name	
        {	
            set {name = value;}	
            get {return name;}	
        }
        public string Description	
        {	
            set {description = value;}	
            get {return description;}	
        }	
        public string ObjectType	
        {	
            set {objectType = value;}	
            get {return objectType;}	
        }	
        public string Group	
        {	
            set {group = value;}	
            get {return group;}	
        }	
        public string Category	
        {	
            set {category = value;}	
            get {return category;}	
        }	
        public string AppliedTo	
        {	
            set {appliedTo = value;}	
            get {return appliedTo;}	
        }	
        public string AppliedToObject	
        {	
            set {appliedToObject = value;}	
            get {return appliedToObject;}	
        }	
        public string RuleType	
        {	
            set {ruleType = value;}	
            get {return ruleType;}	
        }	
        public string ApplyType	
        {	
            set {applyType = value;}	
            get {return applyType;}	
        }	
        public string Condition	
        {	
            set {condition = value;}	
            get {return condition;}	
        }
        public RuleInfo(){}

        /// <summary>
        /// Thirteen parameters, eleven of them strings, so the compiler cannot catch a wrong order.
        /// i_ServerName and i_Category come last even though Category sits between Group and
        /// AppliedTo among the fields. Swapping any two strings compiles and stores them in the
        /// wrong members.
        /// </summary>
        public RuleInfo(int i_ID, int i_Priority, string i_Name, string i_Description, string i_ObjectType, string i_Group, string i_AppliedTo, string i_AppliedToObject, string i_RuleType, string i_ApplyType, string i_Condition, string i_ServerName, string i_Category)
        {
            this.ID = i_ID;
            this.Priority = i_Priority;
            this.Name = i_Name;
            this.Description = i_Description;
            this.ObjectType = i_ObjectType;
            this.Group = i_Group;
            this.AppliedTo = i_AppliedTo;
            this.AppliedToObject = i_AppliedToObject;
            this.RuleType = i_RuleType;
            this.ApplyType = i_ApplyType;
            this.Condition = i_Condition;
            this.ServerName = i_ServerName;
            this.Category = i_Category;
        }
    }
}
