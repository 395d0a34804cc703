using System.Collections.Generic;
using System.Management;
using DataSets;
using Utilities;
using Cyleno.Retriever.Common;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    /// <summary>
    /// Represents disk (being in VM Settings) properties. Provides access to properties and an ability to search
    /// for recourse that is specified in mo.
    /// </summary>
    public class StorageAllocation: PropertiesRetriever
    {
        #region private members
        /// <summary>
        /// List of connected resources.
        /// </summary>
        private List<string> _resources;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mo">WMI object.</param>
        /// <param name="parent">Properties retriever object.</param>
        public StorageAllocation(ManagementObject mo, PropertiesRetriever parent): base(mo, parent)
        {
        }

        /// <summary>
        /// Gets parent path.
        /// </summary>
        public string ParentPath
        {
            // Holds the WMI path of the drive setting this allocation belongs to; VirtualDrive
            // matches it against its own __PATH.
            get { return _mo.GetStringValue("Parent"); }
        }

        /// <summary>
        /// Get host resource.
        /// </summary>
        public List<string> HostResources
        {
             get {
                if (null == _resources)
                {
                    // The array is read once and cached, so later changes to the WMI object are
                    // not seen. A missing HostResource gives an empty list rather than null, so
                    // callers may check Count directly.
                    _resources = _mo.GetValue("HostResource") != null ? new List<string>((string[])_mo.GetValue("HostResource")) : new List<string>();
                }
                return _resources;
            }
        }
    }
}
