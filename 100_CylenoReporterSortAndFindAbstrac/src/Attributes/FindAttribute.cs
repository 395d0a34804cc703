using System;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Attributes
{
    /// <summary>
    /// Marks a property that a text search looks in, under its Alias name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FindAttribute : Attribute
    {
        public string Alias { get; set; }

        public FindFlags Flags { get; set; }
    }

    [Flags]
    public enum FindFlags
    {
        None = 0,
        Emphasize = 1
    }
}
