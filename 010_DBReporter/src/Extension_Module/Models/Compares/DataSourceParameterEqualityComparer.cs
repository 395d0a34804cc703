/*
 * Treats two data source parameters as equal when name, type and default value match, ignoring
 * IsBehaviorParameter. The hash is built from the same three fields.
 */
using DBReporter.Extension_Module.Models.DataSources;
using System.Collections.Generic;

namespace DBReporter.Extension_Module.Models.Compares
{
    public class DataSourceParameterEqualityComparer : IEqualityComparer<IDataSourceParameter>
    {
        public bool Equals(IDataSourceParameter x, IDataSourceParameter y)
        {
            // Two nulls or the same instance are equal; exactly one null is not.
            if (ReferenceEquals(x, y)) return true;
            if (x is null || y is null) return false;
            // InvariantCulture comparison is culture-aware but still case-sensitive.
            return string.Equals(x.ParameterName, y.ParameterName, System.StringComparison.InvariantCulture)
                && string.Equals(x.ParameterType, y.ParameterType, System.StringComparison.InvariantCulture)
                && string.Equals(x.DefaultValue, y.DefaultValue, System.StringComparison.InvariantCulture);
        }

        public int GetHashCode(IDataSourceParameter obj)
        {
            // Hash combines the same three fields as Equals, with seed 17 and factor 23; each
            // null field contributes zero.
            var result = 17;
            result = result * 23 + (obj.ParameterName?.GetHashCode() ?? 0);
            result = result * 23 + (obj.ParameterType?.GetHashCode() ?? 0);
            result = result * 23 + (obj.DefaultValue?.GetHashCode() ?? 0);
            // With all three fields null, the result is ((17·23)·23)·23 = 206839. The arithmetic
            // wraps on overflow in the default unchecked context.
            return result;
        }
    }
}
