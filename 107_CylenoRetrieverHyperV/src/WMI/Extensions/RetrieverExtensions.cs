using System.Collections.Generic;
using System.Management.Automation;
using Cyleno.Retriever.HyperV.WMI.Inventory;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Extensions
{
    public static class RetrieverExtensions
    {
        /// <summary>
        /// The helper of the share that the path lies on, made for the same parent; null if none.
        /// </summary>
        public static ShareHelper GetShareHelper(this IEnumerable<ShareHelper> helpers, string path, PropertiesRetriever parent)
        {
            foreach (ShareHelper helper in helpers)
            {
                if (helper.Parent == parent && helper.Contains(path))
                    return helper;
            }
            return null;
        }

        /// <summary>
        /// The value of the named property, or null when the object has no such property.
        /// </summary>
        public static object TryGetValue(this PSObject psObject, string propertyName)
        {
            return psObject.Properties[propertyName]?.Value;
        }
    }
}
