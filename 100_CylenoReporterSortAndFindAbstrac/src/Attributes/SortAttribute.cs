using System;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Attributes
{
    /// <summary>
    /// Marks a property that a query may sort by, under its Alias name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SortAttribute : Attribute
    {
        public string Alias { get; set; }

        public SortFlags Flags { get; set; }
    }

    [Flags]
    public enum SortFlags
    {
        None = 0,
        Emphasize = 1
    }
}
