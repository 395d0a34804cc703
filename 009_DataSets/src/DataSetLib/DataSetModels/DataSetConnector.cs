namespace DataSetLib.DataSetModels
{
    /// <summary>A connector row for DataSetCreator.AddConnectors: parent key, child key and type.</summary>
    public class DataSetConnector
    {
        public string ParentKey { get; set; }
        public string ChildKey { get; set; }
        public string Type { get; set; }
    }
}
