/*
 * Represents a standalone compute resource with its name, parent and single host. The paths listed
 * by CreatePropertySpec are read back in afterObjectUpdated from initial content or updates. Each
 * field changes only when FindProperty returns true for its path.
 */
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using ManagedObjectReference = Evteto.Calderex.Vim.ManagedObjectReference;
using ObjectUpdate = Evteto.Calderex.Vim.ObjectUpdate;
using PropertySpec = Evteto.Calderex.Vim.PropertySpec;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class ComputeResource : ObjectWithContent, IComputeResource
    {
        internal const string type_name = "ComputeResource";
        internal const string prop_name = "name";
        internal const string prop_parent = "parent";
        internal const string prop_host = "host";

        protected string m_Name;
        protected IMoRef m_Parent;
        protected IMoRef m_Host;

        internal ComputeResource(ServiceImpl i_Service, ObjectContentAccessor i_Content) : base(i_Service, i_Content)
        {
        }

        internal ComputeResource(ServiceImpl i_Service, ObjectUpdate i_Update) : base(i_Service, i_Update)
        {
        }

        protected override void afterObjectUpdated(bool i_InitialUpdate)
        {
            if (this.FindProperty(prop_name, ref m_Name, i_InitialUpdate))
            {
                // Only non-empty names are passed through decodeEscapeCharacters; null or empty
                // names are kept as they came.
                if (!string.IsNullOrEmpty(m_Name))
                {
                    m_Name = decodeEscapeCharacters(m_Name);
                }
            }

            ManagedObjectReference parentObj = null;
            if (this.FindProperty(prop_parent, ref parentObj, i_InitialUpdate))
            {
                // A null parent leaves any earlier parent reference unchanged.
                if (parentObj != null)
                {
                    m_Parent = new VimSoap.MoRef(parentObj);
                }
            }

            ManagedObjectReference[] hosts = null;
            // The host property is an array of references, and only a one-element array sets
            // m_Host.
            if (this.FindProperty(prop_host, ref hosts, i_InitialUpdate))
            {
                // A null value, an empty array, or two or more hosts leave m_Host as it was, which
                // is null if it was never set.
                if (hosts != null && hosts.Length == 1)
                {
                    m_Host = new VimSoap.MoRef(hosts[0]);
                }
            }
        }

        public static PropertySpec CreatePropertySpec()
        {
            var spec = new PropertySpec();
            spec.type = type_name;
            spec.all = false;
            spec.allSpecified = true;
            spec.pathSet = new string[]
            {
                prop_name,
                prop_parent,
                prop_host
            };
            return spec;
        }

        public string Name => m_Name;

        public IMoRef Parent => m_Parent;

        /// <summary>
        /// Internal, so it is visible only inside this assembly and is not part of the public
        /// interface.
        /// </summary>
        internal IMoRef Host => m_Host;
    }
}
