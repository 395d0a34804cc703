using System.Management;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public static class EmbeddedObjectExtension
    {
        /// <summary>
        /// GetStringValue for a property value that holds an embedded object, such as a cluster
        /// resource's PrivateProperties; any other value gives "".
        /// </summary>
        public static string GetStringValue(this object embeddedObject, string propertyName)
        {
            return ManagementObjectExtension.GetStringValue(embeddedObject as ManagementBaseObject, propertyName);
        }
    }
}
