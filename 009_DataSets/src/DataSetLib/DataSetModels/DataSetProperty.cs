namespace DataSetLib.DataSetModels
{
    /// <summary>A property row for DataSetCreator.AddProperties.</summary>
    public class DataSetProperty
    {
        /// <summary>
        /// Values start as null, 0 and false until set; nothing here checks them.
        /// </summary>
        public string ObjectKey { get; set; }
        public int PropertyId { get; set; }
        public string PropertyKey { get; set; }
        public string PropertyName { get; set; }
        public string PropertyValue { get; set; }
        public bool ShowInCallout { get; set; }
    }
}
