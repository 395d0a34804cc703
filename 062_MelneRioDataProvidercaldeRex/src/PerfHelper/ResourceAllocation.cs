/*
 * Turns resource-pool data from Vim property updates into read-only objects behind the provider's
 * API interfaces. ResourcePool takes each update in afterObjectUpdated, looks up each property
 * path by name and wraps raw Vim structures in ResourceAllocation (CPU or memory configuration)
 * and ResourceRoolResourceUsage (CPU or memory runtime figures). CreatePropertySpec requests the
 * same eight paths that afterObjectUpdated reads, so a path added to one must be added to the
 * other. A value missing from an update leaves the previous wrapper in place; the parent reference
 * is the exception and is rewritten on every update.
 */
using System;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;


namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    /// <summary>
    /// Read-only snapshot of one Vim allocation setting; the parameterless constructor yields an
    /// all-zero allocation with the default shares level.
    /// </summary>
    public class ResourceAllocation : IRpResourceAllocation
    {
        protected Int32 m_Shares;
        protected SharesLevel m_SharesLevel;
        protected Boolean m_ExpReservation;
        protected Int64 m_Limit;
        protected Int64 m_Reservation;

        public ResourceAllocation()
        {
            m_Shares = 0;
            m_SharesLevel = default(SharesLevel);
            m_ExpReservation = false;
            m_Limit = 0;
            m_Reservation = 0;
        }
        /// <summary>
        /// Copies the fields straight across and translates the Vim shares level into the API enum;
        /// i_Source and its nested shares object must be non-null, since both are dereferenced with
        /// no check.
        /// </summary>
        public ResourceAllocation(Evteto.Calderex.Vim.ResourceAllocationInfo i_Source)
        {
            m_Shares = i_Source.shares.shares;
            m_Reservation = i_Source.reservation;
            m_ExpReservation = i_Source.expandableReservation;
            m_Limit = i_Source.limit;
            // Each of the four known Vim levels maps by name, e.g. Vim high becomes
            // SharesLevel.High; any other value falls to default(SharesLevel), so an unrecognised
            // level raises no error.
            switch (i_Source.shares.level)
            {
                case Evteto.Calderex.Vim.SharesLevel.custom:
                    m_SharesLevel = SharesLevel.Custom;
                    break;
                case Evteto.Calderex.Vim.SharesLevel.high:
                    m_SharesLevel = SharesLevel.High;
                    break;
                case Evteto.Calderex.Vim.SharesLevel.low:
                    m_SharesLevel = SharesLevel.Low;
                    break;
                case Evteto.Calderex.Vim.SharesLevel.normal:
                    m_SharesLevel = SharesLevel.Normal;
                    break;
                default:
                    m_SharesLevel = default(SharesLevel);
                    break;
            }
        }

        public Int64 Reservation { get { return m_Reservation;} }
        public Int64 Limit { get { return m_Limit;} }
        public Boolean IsExpandableReservation { get { return m_ExpReservation;} }
        public SharesLevel SharesLevel { get { return m_SharesLevel;} }
        public Int32 Shares { get { return m_Shares; }}
    }//ResourceAllocation

    /// <summary>
    /// Runtime usage snapshot for one resource of a pool: unreservedForPool and overallUsage are
    /// copied unchanged, and the parameterless constructor reports zero for both.
    /// </summary>
    public class ResourceRoolResourceUsage : IRpResourceUsage
    {
        protected long m_UnreservedForPool;
        protected long m_Usage;

        public ResourceRoolResourceUsage()
        {
            m_UnreservedForPool = 0;
            m_Usage = 0;
        }
        public ResourceRoolResourceUsage(Evteto.Calderex.Vim.ResourcePoolResourceUsage i_Source)
        {
            m_UnreservedForPool = i_Source.unreservedForPool;
            m_Usage = i_Source.overallUsage;
        }

        public Int64 UnreservedForPool { get { return m_UnreservedForPool;} }
        public Int64 Usage { get { return m_Usage;} }
    }//ResourceRoolResourceUsage

    /// <summary>
    /// API view of one resource pool whose fields are overwritten in place each time
    /// afterObjectUpdated runs.
    /// </summary>
    public class ResourcePool : ObjectWithContent, IResourcePool
    {
        public const string type_name = "ResourcePool";

        /// <summary>
        /// Property paths used both in CreatePropertySpec and as lookup keys in afterObjectUpdated;
        /// the dotted paths address nested fields of the pool's config and summary.
        /// </summary>
        internal const string prop_name        = "name";
        internal const string prop_parent      = "parent";
        internal const string prop_owner       = "owner";
        internal const string prop_cfg_cpualc  = "config.cpuAllocation";
        internal const string prop_cfg_memalc  = "config.memoryAllocation";
        internal const string prop_sum_rt_cpu  = "summary.runtime.cpu";
        internal const string prop_sum_rt_mem  = "summary.runtime.memory";
        internal const string prop_permission  = "permission";


        protected string m_Name;
        protected ResourceAllocation m_CpuAllocation;
        protected ResourceAllocation m_MemoryAllocation;
        protected ResourceRoolResourceUsage m_CpuUsage;
        protected ResourceRoolResourceUsage m_MemoryUsage;
        protected IMoRef m_Parent;
        protected IMoRef m_Owner;



        /// <summary>
        /// May be null, in which case Users returns null; otherwise Users hands out a fresh array
        /// copy, so callers cannot alter the stored list.
        /// </summary>
        private System.Collections.Generic.List<MelneRio.DataProvider.Api.IPermission> m_Permissions;

        internal ResourcePool(ServiceImpl i_Service, ObjectContentAccessor i_Content) 
          : base(i_Service, i_Content)
        {}

        internal ResourcePool(ServiceImpl i_Service,Evteto.Calderex.Vim.ObjectUpdate i_Update)
         : base(i_Service, i_Update) {}

        public Api.IPermission[] Users
        {
            get { return m_Permissions == null ? null : m_Permissions.ToArray();}
        }

        public override void AppendLocalPermissions()
        {
            appendLocalPermissions(ref m_Permissions);
        }

        protected override void afterObjectUpdated(Boolean i_InitialUpdate)
        {
            // The name is decoded only when the lookup reports it and it is non-empty, so a null
            // or empty name is stored as is.
            if (FindProperty<string>(prop_name, ref m_Name, i_InitialUpdate) && !string.IsNullOrEmpty(m_Name))
            {
                m_Name = decodeEscapeCharacters(m_Name);
            }

            updatePermissions(prop_permission, ref m_Permissions, i_InitialUpdate);

            {
                // The lookup result is ignored here: only what is left in v_V counts, and a v_V
                // still null after the lookup clears m_Parent.
                Evteto.Calderex.Vim.ManagedObjectReference v_V = null;
                FindProperty<Evteto.Calderex.Vim.ManagedObjectReference>(prop_parent, ref v_V, i_InitialUpdate);
                if (v_V != null)
                {
                    m_Parent = new VimSoap.MoRef(v_V);
                }
                else
                {
                    m_Parent = null;
                }
            }

            {
                Evteto.Calderex.Vim.ManagedObjectReference v_V = null;
                if (FindProperty<Evteto.Calderex.Vim.ManagedObjectReference>(prop_owner, ref v_V, i_InitialUpdate))
                {
                    m_Owner = new VimSoap.MoRef(v_V);
                }
            }

            {
                // Allocation and usage wrappers are replaced only when the lookup reports the
                // property and its value is non-null; otherwise the previous wrapper, possibly
                // null, stays.
                Evteto.Calderex.Vim.ResourceAllocationInfo v_V = null;
                if (FindProperty<Evteto.Calderex.Vim.ResourceAllocationInfo>(prop_cfg_cpualc, ref v_V, i_InitialUpdate))
                {
                    if (v_V != null)
                    {
                        m_CpuAllocation = new ResourceAllocation(v_V);
                    }
                }
                // Reset so that a CPU value left in v_V cannot be taken as the memory allocation
                // if the memory lookup does not assign it.
                v_V = null;
                if (FindProperty<Evteto.Calderex.Vim.ResourceAllocationInfo>(prop_cfg_memalc, ref v_V, i_InitialUpdate))
                {
                    if (v_V != null)
                    {
                        m_MemoryAllocation = new ResourceAllocation(v_V);
                    }
                }
                Evteto.Calderex.Vim.ResourcePoolResourceUsage v_Y = null;
                if (FindProperty<Evteto.Calderex.Vim.ResourcePoolResourceUsage>(prop_sum_rt_cpu, ref v_Y, i_InitialUpdate))
                {
                    if (v_Y != null)
                    {
                        m_CpuUsage = new ResourceRoolResourceUsage(v_Y);
                    }
                }
                // Same reset for the usage lookups, which keeps the CPU usage out of the memory
                // usage.
                v_Y = null;
                if (FindProperty<Evteto.Calderex.Vim.ResourcePoolResourceUsage>(prop_sum_rt_mem, ref v_Y, i_InitialUpdate))
                {
                    if (v_Y != null)
                    {
                        m_MemoryUsage = new ResourceRoolResourceUsage(v_Y);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the request naming which pool properties the server sends; all=false limits it to
        /// pathSet, and allSpecified=true makes the serializer emit that false flag.
        /// </summary>
        public static Evteto.Calderex.Vim.PropertySpec CreatePropertySpec()
        {
            var v_R = new global::Evteto.Calderex.Vim.PropertySpec();
            v_R.type = type_name;
            v_R.all = false;
            v_R.allSpecified = true;

            v_R.pathSet = new string[]
            {
                prop_name,
                prop_parent,
                prop_owner,
                prop_cfg_cpualc,
                prop_cfg_memalc,
                prop_sum_rt_cpu,
                prop_sum_rt_mem,
                prop_permission
            };

            return v_R;
        }

        /// <summary>
        /// Parent can also be set internally, outside the update path; the next update rewrites it.
        /// </summary>
        public IMoRef Parent { get { return m_Parent; } internal set { m_Parent = value; } }
        public IMoRef Owner    { get { return m_Owner; } }
        public string Name { get { return m_Name;} }
        public IRpResourceAllocation CpuAllocation	{ get { return m_CpuAllocation; }}
        public IRpResourceAllocation MemoryAllocation	{ get { return m_MemoryAllocation; }}
        public IRpResourceUsage CpuUsage	{ get { return m_CpuUsage; }}
        public IRpResourceUsage MemoryUsage	{ get { return m_MemoryUsage; }}
    }
}
