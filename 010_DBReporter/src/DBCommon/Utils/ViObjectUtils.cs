/*
 * Joins the names of a list of VIObject entries into one display path.
 */
using System.Collections.Generic;
using System.Text;
using DBCommon;

namespace DBReporter.DBCommon.Utils
{
    public static class ViObjectUtils
    {
        public static string GetPath(List<VIObject> objects)
        {
            // Null or empty input gives an empty string, and a single entry gives its own Name.
            if (objects == null || objects.Count == 0)
            {
                return string.Empty;
            }
            if (objects.Count == 1)
            {
                return objects[0].Name;
            }

            var path = new StringBuilder(300);
            // The loop starts at index 1, so with more than one entry the first is left out: [A,
            // B, C] yields "B > C". A null entry shows as "...".
            for (var index = 1; index < objects.Count; index++)
            {
                if (index > 1)
                {
                    path.Append(" > ");
                }
                VIObject o = objects[index];
                path.Append(o == null ? "..." : o.Name);
            }
            return path.ToString();
        }
    }
}
