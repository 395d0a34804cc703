namespace DBReporter.DataObjects
{
    /// <summary>
    /// Column names for custom attributes.
    /// </summary>
    public class CustomColumns
    {
        public const string MOREF_COLNAME = "MoRef";
        public const string MOREF_TYPE_COLNAME = "TypeID";
        public const string ATTRIBUTE_VALUE_COLNAME = "AttributeValue";
    }
}
