/*
 * Represents a cluster resource pool that holds only its name and parent reference.
 * CreatePropertySpec requests those two paths, and afterObjectUpdated copies them from initial
 * content or later updates into fields, changing a field only when FindProperty returns true.
 */
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using ManagedObjectReference = Evteto.Calderex.Vim.ManagedObjectReference;
using ObjectUpdate = Evteto.Calderex.Vim.ObjectUpdate;
using PropertySpec = Evteto.Calderex.Vim.PropertySpec;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class ClusterResourcePool : ObjectWithContent, IClusterResourcePool
    {
        internal const string type_name = "ClusterResourcePool";
        internal const string prop_name = "name";
        internal const string prop_parent = "parent";

        protected string m_Name;
        protected IMoRef m_Parent;

        internal ClusterResourcePool(ServiceImpl i_Service, ObjectContentAccessor i_Content)
            : base(i_Service, i_Content)
        {
        }

        internal ClusterResourcePool(ServiceImpl i_Service, ObjectUpdate i_Update)
            : base(i_Service, i_Update)
        {
        }

        protected override void afterObjectUpdated(bool i_InitialUpdate)
        {
            if (this.FindProperty(prop_name, ref m_Name, i_InitialUpdate))
            {
                // Only non-empty names are passed through decodeEscapeCharacters.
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
        }

        public static PropertySpec CreatePropertySpec()
        {
            var spec = new PropertySpec();
            spec.type = type_name;
            spec.all = false;
            // With allSpecified set, all=false is sent, so only the name and parent paths come
            // back.
            spec.allSpecified = true;
            spec.pathSet = new string[]
            {
                prop_name,
                prop_parent,
            };
            return spec;
        }

        public string Name => m_Name;

        public IMoRef Parent => m_Parent;
    }
}
