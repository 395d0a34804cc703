namespace DataSetLib.DataSetModels
{
    /// <summary>An object row for DataSetCreator.AddObjects: key, type and value.</summary>
    public class DataSetObject
    {
        public DataSetObject(string key, string type, string value)
        {
            Key = key;
            Type = type;
            Value = value;
        }

        public string Key { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
