/*
 * A tree node for one inventory object row. Its key is the row's key, and its inventory children
 * are the objects reached through the row's connector rows.
 */
using System;
using System.Collections.Generic;
using DataSets;

namespace VisioReport.VISplitting
{
    public class VITreeNode : TreeNode
    {
        DataSetVi.DataTableObjectsRow m_ViObject;

        public DataSetVi.DataTableObjectsRow ViObject => m_ViObject;
        public VITreeNode(DataSetVi.DataTableObjectsRow viObject)
        {
            m_ViObject = viObject;
        }

        #region Overrides
        public override string Key => m_ViObject.Key;

        /// <summary>
        /// For each connector row of this object, collects the object rows it leads to; a null
        /// connector array gives an empty list.
        /// </summary>
        public override List<DataSetVi.DataTableObjectsRow> GetVIChilds()
        {
            List<DataSetVi.DataTableObjectsRow> rows = new List<DataSetVi.DataTableObjectsRow>();
            var chConnectors = m_ViObject.GetDataTableConnectorsRows();
            if (chConnectors != null)
            {
                foreach (var chConn in chConnectors)
                {
                    var chRows = chConn.GetDataTableObjectsRows();
                    rows.AddRange(chRows);
                }
            }
            return rows;
        }
        public override bool IsDatacenter => VIType == VIObjectType.Datacenter;
        /// <summary>
        /// Parses the row's Type text as a VIObjectType name on every read, and text naming no
        /// member throws ArgumentException.
        /// </summary>
        public VIObjectType VIType => (VIObjectType) Enum.Parse(typeof(VIObjectType), m_ViObject.Type);

        public override string ToString()
        {
            if (m_ViObject == null)
            {
                return base.ToString();
            }
            // Shows the row's value and type with the subtree totals of VMs and virtual disks.
            return m_ViObject.Value + " [" + m_ViObject.Type + "] VMs: " + GetTotalVMsCount() + " VDisks: " + GetTotalVirtualDisksCount();
        }
        #endregion
    }
}
