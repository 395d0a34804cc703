/*
 * Decides whether two data sources are the same. Their parameter collections must both be null, or
 * match by count and content, and name, alias, type and the RequireParameters flag must match.
 * Parameter content is checked with DataSourceParameterEqualityComparer, regardless of order.
 */
using DBReporter.Extension_Module.Models.DataSources;
using System.Collections.Generic;
using System.Linq;

namespace DBReporter.Extension_Module.Models.Compares
{
    public class WidgetDataSourceEqualityComparer : IEqualityComparer<IDataSource>
    {
        public bool Equals(IDataSource x, IDataSource y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x is null || y is null) return false;

            // Null and an empty collection count as different, so a source whose Parameters is
            // null never equals one with an empty list.
            if (x.Parameters != null)
            {
                if (y.Parameters != null)
                {
                    if (x.Parameters.Count != y.Parameters.Count) return false;
                    // Each parameter of x must have an equal somewhere in y, judged on name, type
                    // and default value.
                    if (!x.Parameters.All(param => y.Parameters.Contains(param, new DataSourceParameterEqualityComparer()))) return false;
                }
                else
                {
                    return false;
                }
            }
            else if (y.Parameters != null) return false;
            
            // Names and aliases compare case-sensitively under InvariantCulture.
            return string.Equals(x.SourceName, y.SourceName, System.StringComparison.InvariantCulture)
                   && string.Equals(x.SourceAlias, y.SourceAlias, System.StringComparison.InvariantCulture)
                   && x.Type == y.Type
                   && x.RequireParameters == y.RequireParameters;
        }

        public int GetHashCode(IDataSource obj)
        {
            var result = 17;
            // Parameters may be null; only their count is folded in, since Equals ignores order
            // and does not pair off duplicates.
            result = result * 23 + (obj.Parameters?.Count ?? -1);
            result = result * 23 + (obj.SourceName == null ? 0 : System.StringComparer.InvariantCulture.GetHashCode(obj.SourceName));
            result = result * 23 + (obj.SourceAlias == null ? 0 : System.StringComparer.InvariantCulture.GetHashCode(obj.SourceAlias));
            result = result * 23 + obj.Type.GetHashCode();
            result = result * 23 + obj.RequireParameters.GetHashCode();
            return result;
        }
    }
}
