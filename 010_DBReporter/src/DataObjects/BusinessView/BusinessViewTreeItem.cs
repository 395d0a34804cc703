namespace DBReporter.DataObjects.BusinessView
{
    /// <summary>
    /// One row of the business-view tree (bv_GetTree): ParentID and ObjectType are -1 where the
    /// column is null; Type is the row's Type flag.
    /// </summary>
    public class BusinessViewTreeItem
    {
        public BusinessViewTreeItem(int id, string attributeName, string friendlyName, int objectType, bool type, int parentID)
        {
            ID = id;
            AttributeName = attributeName;
            FriendlyName = friendlyName;
            ObjectType = objectType;
            Type = type;
            ParentID = parentID;
        }

        public int ID { get; }

        public string AttributeName { get; }

        public string FriendlyName { get; }

        public int ObjectType { get; }

        public bool Type { get; }

        public int ParentID { get; }
    }
}
