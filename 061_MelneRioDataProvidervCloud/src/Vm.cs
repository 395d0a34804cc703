/*
 * Wraps a vCloud admin VM query record as a managed-object reference. It checks that the record
 * names a vCenter and a vCenter ID, and derives its reference value from the record's href.
 * Permissions added through AddUser accumulate, and Update can replace the record without clearing
 * them.
 */
namespace MelneRio.DataProvider.vCloud
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::EvteTo.vCloud.Api.Schema;
    using MelneRio.DataProvider.Api;
    using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;

    internal class Vm : MoRef, IVcdVm
    {
        internal static string type_name = "CylenoVcdVm";
        public Vm(QueryResultAdminVMRecordType i_Source)
        {
            this.Update(i_Source);
        }

        /// <summary>
        /// Both checks run before any field is assigned, so a rejected record leaves the previous
        /// record, type, value and name unchanged.
        /// </summary>
        public void Update(QueryResultAdminVMRecordType i_Source)
        {
            if (string.IsNullOrEmpty(i_Source.vc))
            {
                throw new Exception("vCenter is undefined");
            }
            if (string.IsNullOrEmpty(i_Source.moref))
            {
                throw new Exception("vCenter ID is undefined");
            }

            this.m_Record = i_Source;
            this.Type = type_name;
            this.Value = EntityManager.GetMorefValueFromHref(i_Source.href, "/vApp/", "/vAppTemplate/");
            this.Name = i_Source.name;
        }

        public string Name { get; private set; }

        public IMoRef Parent { get; set; }

        /// <summary>
        /// This and VcMorefValue read the stored record on each access, so they reflect the latest
        /// successful Update.
        /// </summary>
        public string VcHref => this.m_Record.vc;

        public string VcMorefValue => this.m_Record.moref;
        public void AddUser(IPermission i_Value)
        {
            m_Users.Add(i_Value);
        }
        /// <summary>
        /// Returns a fresh array copy, so callers cannot change the internal list through it.
        /// </summary>
        public IPermission[] Users => this.m_Users == null ? System.Array.Empty<IPermission>() : this.m_Users.ToArray();

        private QueryResultAdminVMRecordType m_Record;
        private List<IPermission> m_Users = new List<IPermission>();
    }

}
