using System.Collections;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;

namespace Collector.ExtPlatform.Utils
{
    /// <summary>
    /// Compares the fields of records loaded over REST: array values by their items, other values as Field does.
    /// </summary>
    public class ObjectComparerRest : IEqualityComparer<Field>
    {
        public static ObjectComparerRest Inst { get; } = new ObjectComparerRest();

        public bool Equals(Field x, Field y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x is null || y is null)
                return false;
            if (x.Value is IEnumerable xs and not string && y.Value is IEnumerable ys and not string)
                return x.Name.EqualsOrdinal(y.Name) && xs.Cast<object>().SequenceEqual(ys.Cast<object>());
            return x.Equals(y);
        }

        public int GetHashCode(Field obj) => obj.GetHashCode();
    }
}
