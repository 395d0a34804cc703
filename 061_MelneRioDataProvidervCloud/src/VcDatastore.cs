/*
 * Read-only view of a datastore query record, plus the provider VDC ids that the creating code
 * associates with it. Every property except ProviderVdcMorefValues reads the record on each
 * access. That array is stored as passed and can be replaced through its setter.
 */
using EvteTo.vCloud.Api.Schema;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;

namespace MelneRio.DataProvider.vCloud
{
    internal class VcDatastore : IVcdVcDatastore
    {
        QueryResultDatastoreRecordType m_Record;

        public VcDatastore(QueryResultDatastoreRecordType i_Record, string[] providerVdcMorefValues)
        {
            m_Record = i_Record;
            ProviderVdcMorefValues = providerVdcMorefValues;
        }

        public string VcHref => m_Record.vc;

        public string MorefValue => m_Record.moref;

        public string Name => m_Record.name;

        public string Href => m_Record.href;

        public bool IsEnabled => m_Record.isEnabled;

        public string DatastoreType => m_Record.datastoreType;

        public long CapacityMb => m_Record.storageMB;

        public long UsedMb => m_Record.storageUsedMB;

        public long ProvisionedMb => m_Record.provisionedStorageMB;

        public long RequestedMb => m_Record.requestedStorageMB;

        public string VcName => m_Record.vcName;

        /// <summary>
        /// Comes from the record's own count and does not depend on the length of
        /// ProviderVdcMorefValues.
        /// </summary>
        public int ProviderVdcCount => m_Record.numberOfProviderVdcs;

        public string[] ProviderVdcMorefValues { get; set; }
    }
}
