/*
 * Builds WMI performance loaders over the CIMV2 namespace. A host loader uses the host's invoker
 * from the shared ConnectionHolder. A VM loader uses a data provider that the holder obtains for a
 * VM reached through the given server, with i_TryDirect passed on. RemoveConnection removes the
 * host's invoker from that holder.
 */
using System.Security;
using System.Net;
using System.Management;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using MelneRio.DataProvider.Api;
using MelneRio.DataLoader.WMI;
using MelneRio.DataLoader.WMIOverPowerShell;


namespace MelneRio.DataLoader.Performance
{
    class WmiLoaderCreator : ILoaderFactory
    {
        private ConnectionHolder m_Connections;

        public WmiLoaderCreator(ConnectionHolder i_Connections)
        {
            m_Connections = i_Connections;
        }

        public IPerfLoader CreateLoader(string i_Host, IBaseLogger i_Log)
        {
            return new MelneRio.DataLoader.Performance.WMI.PerfWmiLoader(m_Connections.GetInvoker(i_Host, WmiNamespace.CIMV2, null), i_Log);
        }

        public IPerfLoader CreateVmLoader(IBaseLogger i_Log, string i_ServerAddress, NetworkCredential i_ServerCreds,
            string i_VmDnsName, string i_VmId, NetworkCredential i_VmCreds, bool i_TryDirect)
        {
            var wmi = m_Connections.GetWmiDataProvider(i_ServerAddress, i_ServerCreds, i_VmDnsName, i_VmId, i_VmCreds, WmiNamespace.CIMV2, i_TryDirect);
            return new MelneRio.DataLoader.Performance.WMI.PerfWmiLoader(wmi, i_Log);
           
        }

        public void RemoveConnection(string i_Host)
        {
            m_Connections.RemoveInvoker(i_Host);
        }
    }
}
