using System;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Attributes
{
    /// <summary>
    /// Marks a property that a query may filter by, under its Alias name; a Hidden one is
    /// filterable but not listed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FilterAttribute : Attribute
    {
        public string Alias { get; set; }

        public bool Hidden { get; set; }
    }

    /// <summary>
    /// Marks a collection property that a query may filter by its elements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FilterCollectionAttribute : FilterAttribute
    {
    }
}
