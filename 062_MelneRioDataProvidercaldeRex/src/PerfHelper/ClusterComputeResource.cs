/*
 * Represents a cluster entity whose fields are filled from property-collector data, either initial
 * object content or later updates. CreatePropertySpec names the property paths to request, and
 * afterObjectUpdated reads those same paths back into fields through FindProperty, passing the
 * initial-update flag along. The two lists must stay in step, or a field is never filled. Each
 * field changes only when FindProperty returns true for its path, so values absent from an update
 * keep their previous state.
 */
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using ClusterConfigInfoEx = Evteto.Calderex.Vim.ClusterConfigInfoEx;
using ManagedObjectReference = Evteto.Calderex.Vim.ManagedObjectReference;
using ObjectUpdate = Evteto.Calderex.Vim.ObjectUpdate;
using PropertySpec = Evteto.Calderex.Vim.PropertySpec;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class ClusterComputeResource : ObjectWithContent, IObjectPermissions, ICluster
    {
        /// <summary>
        /// Property paths used both in the request spec and when reading results; each must match a
        /// managed-object property path exactly.
        /// </summary>
        internal const string type_name = "ClusterComputeResource";
        internal const string prop_name = "name";
        internal const string prop_parent = "parent";
        internal const string prop_cfg_das_enabled = "configuration.dasConfig.enabled";
        internal const string prop_cfg_drs_enabled = "configuration.drsConfig.enabled";
        internal const string prop_sum_totalCpu = "summary.totalCpu";
        internal const string prop_sum_totalMem = "summary.totalMemory";
        internal const string prop_sum_numHost = "summary.numHosts";
        internal const string prop_sum_numCpuCores = "summary.numCpuCores";
        internal const string prop_permission = "permission";
        /// <summary>
        /// Fetches the whole extended configuration object; IsVsanEnabled is derived from it in
        /// afterObjectUpdated rather than read as a flag.
        /// </summary>
        internal const string prop_vsan_enabled = "configurationEx";

        protected string m_Name;
        protected bool m_IsDasEnabled;
        protected bool m_IsDrsEnabled;
        protected int m_TotalCpu;
        protected long m_TotalMemory;
        protected int m_HostCount;
        protected short m_CpuCoreCount;
        protected IMoRef m_Parent;

        /// <summary>
        /// Stays null until the permission helpers fill it, and while it is null Users returns
        /// null.
        /// </summary>
        private List<IPermission> m_Permissions;

        internal ClusterComputeResource(ServiceImpl i_Service, ObjectContentAccessor i_Content)
            : base(i_Service, i_Content)
        {
        }

        internal ClusterComputeResource(ServiceImpl i_Service, ObjectUpdate i_Update)
            : base(i_Service, i_Update)
        {
        }

        /// <summary>
        /// Builds a new array on each call, so callers cannot change the stored list through it.
        /// </summary>
        public IPermission[] Users => m_Permissions?.ToArray();

        public override void AppendLocalPermissions()
        {
            // Passed by ref so the base helper can create or replace the list.
            appendLocalPermissions(ref m_Permissions);
        }

        protected override void afterObjectUpdated(bool i_InitialUpdate)
        {
            if (this.FindProperty(prop_name, ref m_Name, i_InitialUpdate))
            {
                // Decoding is skipped for null or empty names, which are stored as they came.
                if (!string.IsNullOrEmpty(m_Name))
                {
                    m_Name = decodeEscapeCharacters(m_Name);
                }
            }

            updatePermissions(prop_permission, ref m_Permissions, i_InitialUpdate);

            ManagedObjectReference parentObj = null;
            if (this.FindProperty(prop_parent, ref parentObj, i_InitialUpdate))
            {
                // A null parent in the update leaves the previous m_Parent in place.
                if (parentObj != null)
                {
                    m_Parent = new VimSoap.MoRef(parentObj);
                }
            }

            this.FindProperty(prop_cfg_das_enabled, ref m_IsDasEnabled, i_InitialUpdate);
            this.FindProperty(prop_cfg_drs_enabled, ref m_IsDrsEnabled, i_InitialUpdate);
            this.FindProperty(prop_sum_totalCpu, ref m_TotalCpu, i_InitialUpdate);
            this.FindProperty(prop_sum_totalMem, ref m_TotalMemory, i_InitialUpdate);
            this.FindProperty(prop_sum_numHost, ref m_HostCount, i_InitialUpdate);
            this.FindProperty(prop_sum_numCpuCores, ref m_CpuCoreCount, i_InitialUpdate);

            ClusterConfigInfoEx configInfoEx = null;
            if (this.FindProperty(prop_vsan_enabled, ref configInfoEx, i_InitialUpdate))
            {
                // True only when vsanConfigInfo is present and enabled; a null configuration or a
                // missing vsanConfigInfo yields false.
                IsVsanEnabled = configInfoEx?.vsanConfigInfo != null && configInfoEx.vsanConfigInfo.enabled;
            }
        }

        public static PropertySpec CreatePropertySpec()
        {
            var spec = new PropertySpec();
            spec.type = type_name;
            spec.all = false;
            // allSpecified marks the all flag as present in the request so that false is sent,
            // limiting the result to the paths in pathSet.
            spec.allSpecified = true;
            spec.pathSet = new string[]
            {
                prop_name,
                prop_parent,
                prop_cfg_das_enabled,
                prop_cfg_drs_enabled,
                prop_sum_totalCpu,
                prop_sum_totalMem,
                prop_sum_numHost,
                prop_sum_numCpuCores,
                prop_permission,
                prop_vsan_enabled
            };
            return spec;
        }

        public string Name => m_Name;

        /// <summary>
        /// The stored short and int fields are widened for the interface; m_TotalCpu, for example,
        /// is returned as a long.
        /// </summary>
        public int CpuCoreCount => m_CpuCoreCount;

        public int HostCount => m_HostCount;

        public long TotalMemory => m_TotalMemory;

        public long TotalCpu => m_TotalCpu;

        public bool IsDrsEnabled => m_IsDrsEnabled;

        public bool IsDasEnabled => m_IsDasEnabled;

        public IMoRef Parent => m_Parent;

        public bool IsVsanEnabled { get; private set; }
    }
}
