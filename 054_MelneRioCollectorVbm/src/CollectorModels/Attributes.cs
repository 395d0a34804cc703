namespace MelneRio.Collector.Vbm.CollectorModels
{
    /// <summary>
    /// Marks a record property that is part of the record's key (ClassMember.isKey).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RecordKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a record property that ClassInfo publishes as a field of the record's class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RecordFieldAttribute : Attribute
    {
    }
}
