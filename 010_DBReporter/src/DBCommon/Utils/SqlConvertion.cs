/*
 * Builds "<root><id>…</id></root>" strings of ids; e.g. {3, 8} gives
 * "<root><id>3</id><id>8</id></root>" and an empty collection gives "<root></root>".
 */
using System.Collections.Generic;
using System.Linq;

namespace DBReporter.DBCommon.Utils
{
    public static class SqlConvertion
    {
        public static string MakeRootIdsXml<T>(ICollection<T> objectIds)
        {
            return objectIds.Count > 0 ? "<root><id>" + string.Join("</id><id>", objectIds.Select(id => id.ToString())) + "</id></root>" : "<root></root>";
        }

        /// <summary>
        /// Same shape as MakeRootIdsXml, for a single id.
        /// </summary>
        public static string IntToSqlRootIdXml(int objectId)
        {
            return $@"<root><id>{objectId}</id></root>";
        }
    }
}
