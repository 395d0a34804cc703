namespace DataSets
{
    /// <summary>
    /// How a property's value is stored in the typed columns of DataTableProperties: Text in Value,
    /// IntType and SizeType (as bytes) in IntValue, DateTimeType in DateTimeValue.
    /// </summary>
    public enum ValueDataTypes
    {
        Text,
        IntType,
        DateTimeType,
        SizeType,
        // The names the reporter (010) switches on.
        Date = DateTimeType,
        Int = IntType,
        Long = SizeType
    }
}
