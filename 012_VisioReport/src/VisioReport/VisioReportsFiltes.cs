/*
 * Holds per-report lists of shape and connector type names and writes them into the data set's
 * types table, keyed by report ID. ChangeFilter deletes every existing row for a report ID and
 * then adds one row per filter entry, so each call replaces a report's list rather than merging
 * into it. Enum-based filters turn objects into their enum names and connections into the parent
 * and child names joined together. String-based filters list stencil and connector names directly.
 * Each public filter property builds a new array every time it is read.
 */
using System.Collections.Generic;
using System.Data;
using DataSets;
using ReportWriters;

namespace VisioReport
{
    class VisioReportsFiltes
    {
        /// <summary>
        /// Connector style names used only by the multipath filter.
        /// </summary>
        public const string ACTIVE_PATH_CONNECTOR = "ActivePathConnector";
        public const string DEAD_PATH_CONNECTOR = "DeadPathConnector";

        /// <summary>
        /// Stencil names used only by the multipath filter.
        /// </summary>
        public const string TEMPLATE = "TemplateConfig";
        public const string ADAPTER = "StorageAdapter";
        public const string TARGET = "Target";
        public const string LUN = "Lun";
        public const string FOLDER = "Folder";
        public const string STORAGE = "Storage";

        /// <summary>
        /// Convenience overload that works on the data set's types table.
        /// </summary>
        public static void ChangeFilter(DataSets.DataSetVi dsVi, string reportID, IEnumerable<string> filter)
        {
            ChangeFilter(dsVi.DataTableTypes, reportID, filter);
        }
        /// <summary>
        /// Every new row is built as reportID followed by the type name, so the table's first two
        /// columns must accept those two values in that order.
        /// </summary>
        public static void ChangeFilter(DataSetVi.DataTableTypesDataTable dtTypes, string reportID, IEnumerable<string> filter)
        {
            // Select returns a DataRow array rather than a live view, which is why rows can be
            // removed from Rows inside this loop.
            foreach (var item in dtTypes.Select(string.Format("ReportId = '{0}'", reportID)))
            {
                dtTypes.Rows.Remove(item);
            }
            foreach (var type in filter)
            {
                // Duplicate entries in the filter are added as duplicate rows; nothing here
                // removes them.
                dtTypes.Rows.Add(new object[] { reportID, type });
            }
        }
        /// <summary>
        /// Object entries are enum names. A connection entry is the parent name followed directly
        /// by the child name, so VISPCSrv to VISPCHost becomes "VISPCSrvVISPCHost".
        /// </summary>
        private static string[] GetFilter(VIObjectType[] objs, VIConnType[] conns)
        {
            List<string> objsFilter = new List<string>();
            foreach (var item in objs)
            {
                objsFilter.Add(item.ToString());
            }
            foreach (var item in conns)
            {
                objsFilter.Add(item.mParentTyp.ToString() + item.mChildTyp.ToString());
            }
            return objsFilter.ToArray();
        }
        /// <summary>
        /// Stencils come first, then connectors, each in array order; values pass through
        /// unchanged.
        /// </summary>
        private static string[] GetFilter(string[] stencils, string[] connectors)
        {
            List<string> filter = new List<string>();
            foreach (var stencil in stencils)
            {
                filter.Add(stencil);
            }
            foreach (var connector in connectors)
            {
                filter.Add(connector);
            }
            return filter.ToArray();
        }
        #region Network
        static VIObjectType[] NetworkObjFilter = new VIObjectType[] 
        {
              VIObjectType.VISPCHost
            , VIObjectType.VISPCSrv
            , VIObjectType.VISPCPool
            , VIObjectType.VISPCRepo
            , VIObjectType.VISPCProxy
            , VIObjectType.VISPCCalderexDc
            , VIObjectType.VISPCVisioTempFile
        };
        /// <summary>
        /// Each entry is a directed parent-to-child pair, so Srv to Host and Host to Srv are listed
        /// separately. Srv to Srv permits links between two servers.
        /// </summary>
        static VIConnType[] NetworkConnFilter = new VIConnType[] 
        {
              new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCHost)
            , new VIConnType(VIObjectType.VISPCPool, VIObjectType.VISPCCalderexDc)
            , new VIConnType(VIObjectType.VISPCPool, VIObjectType.VISPCVisioTempFile)
            , new VIConnType(VIObjectType.VISPCRepo, VIObjectType.VISPCPool)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCRepo)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCSrv)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCPool)
            , new VIConnType(VIObjectType.VISPCVisioTempFile, VIObjectType.VISPCProxy)
            , new VIConnType(VIObjectType.VISPCCalderexDc, VIObjectType.VISPCProxy)
            , new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCSrv)
            , new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCRepo)
            , new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCPool)
        };
        /// <summary>
        /// Recomputed on every access, which yields a fresh array each time.
        /// </summary>
        public static string[] NetworkFilter => GetFilter(NetworkObjFilter, NetworkConnFilter);
        #endregion
        #region Permissions
        /// <summary>
        /// Mixes enum names with the literal "Group", the same string the permissions report
        /// assigns as the Type of group shapes.
        /// </summary>
        static string[] PermissionsObjFilter = new string[] 
        {
              VIObjectType.VISPCUser.ToString()
            , "Group"
            , VIObjectType.VISPCRole.ToString()
            , VIObjectType.VISPCRolePriv.ToString()
        };
        /// <summary>
        /// The two connector style names the permissions report passes to VisioConnectorInfo.
        /// </summary>
        static string[] PermissionsConnFilter = new string[] 
        {
              "NonPropagateConnector"
            , "PropagateConnector"
        };
        /// <summary>
        /// Passed by the permissions report to ChangeFilter under the report ID
        /// "VisioReportPermissions".
        /// </summary>
        public static string[] PermissionsFilter => GetFilter(PermissionsObjFilter, PermissionsConnFilter);
        #endregion
        #region MultipathIORules
        /// <summary>
        /// Entries are the constants above and are used as given, with no enum conversion.
        /// </summary>
        static string[] MultipathStencils = new string[] 
        {
              TEMPLATE
            , ADAPTER
            , TARGET
            , LUN
            , FOLDER
            , STORAGE
        };
        static string[] MultipathConnFilter = new string[] 
        {
              ACTIVE_PATH_CONNECTOR 
            , DEAD_PATH_CONNECTOR
        };
        public static string[] MultipathFilter => GetFilter(MultipathStencils, MultipathConnFilter);
        #endregion
        #region VisioConfiguration
        static VIObjectType[] ConfigurationObjFilter = new VIObjectType[] 
        {
              VIObjectType.VISPCVmknic
            , VIObjectType.VISPCHost
            , VIObjectType.VISPCObjId
            , VIObjectType.VISPCSrv
            , VIObjectType.VISPCRepo
            , VIObjectType.VISPCProxy
            , VIObjectType.VISPCWanAccel
        };
        /// <summary>
        /// Directed pairs for the configuration report. ObjId to ObjId, Srv to Srv and WanAccel to
        /// WanAccel each permit a link between two shapes of the same type.
        /// </summary>
        static VIConnType[] ConfigurationConnFilter = new VIConnType[] 
        {
              new VIConnType(VIObjectType.VISPCVmknic, VIObjectType.VISPCSrv)
            , new VIConnType(VIObjectType.VISPCVmknic, VIObjectType.VISPCHost)
            , new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCObjId)
            , new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCSrv)
            , new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCVm)
            , new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCRepo)
            , new VIConnType(VIObjectType.VISPCObjId, VIObjectType.VISPCProxy)
            , new VIConnType(VIObjectType.VISPCObjId, VIObjectType.VISPCObjId)
            , new VIConnType(VIObjectType.VISPCObjId, VIObjectType.VISPCWanAccel)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCObjId)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCHost)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCRepo)
            , new VIConnType(VIObjectType.VISPCRepo, VIObjectType.VISPCObjId)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCSrv)
            , new VIConnType(VIObjectType.VISPCWanAccel, VIObjectType.VISPCWanAccel)
            , new VIConnType(VIObjectType.VISPCWanAccel, VIObjectType.VISPCProxy)
            , new VIConnType(VIObjectType.VISPCWanAccel, VIObjectType.VISPCObjId)
            , new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCWanAccel)
            , new VIConnType(VIObjectType.VISPCRepo, VIObjectType.VISPCWanAccel)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCWanAccel)
        };

        public static string[] VisioConfigurationFilter => GetFilter(ConfigurationObjFilter, ConfigurationConnFilter);
        #endregion
        #region VisioStorage
        static VIObjectType[] StorageObjFilter = new VIObjectType[] 
        {
              VIObjectType.VISPCHost
            , VIObjectType.VISPCSrv
            , VIObjectType.VISPCEsxDatastore
        };
        /// <summary>
        /// Host and Srv are linked in both directions. Datastores appear only as children of hosts.
        /// </summary>
        static VIConnType[] StorageConnFilter = new VIConnType[] 
        {
              new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCSrv)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCHost)
            , new VIConnType(VIObjectType.VISPCSrv, VIObjectType.VISPCSrv)
            , new VIConnType(VIObjectType.VISPCHost, VIObjectType.VISPCEsxDatastore)
        };
        /// <summary>
        /// Like the other filter properties, this builds a new array on each read.
        /// </summary>
        public static string[] VisioStorageFilter => GetFilter(StorageObjFilter, StorageConnFilter);
        #endregion
    }
}
