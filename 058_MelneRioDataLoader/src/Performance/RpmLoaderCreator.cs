/*
 * Chooses, per host, which performance loader to build. When internal WMI is enabled, it tries a
 * loader over the WmiNamespace.MelneRio namespace. If that option is off, or any step throws, it
 * falls back to an RPM loader built on the host's RPM connection from the shared ConnectionHolder.
 */
using System;

using System.Management;
using System.Net;
using MelneRio.DataLoader.Performance.InternalWmi;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataLoader.Performance
{
    class RpmLoaderCreator : ILoaderFactory
    {
        public RpmLoaderCreator(ConnectionHolder i_Connections, bool i_UseInternalWmi)
        {
            m_Connections = i_Connections;
            m_UseInternalWmi = i_UseInternalWmi;
        }
        
        public IPerfLoader CreateLoader(string i_Host, IBaseLogger i_Log)
        {
            IPerfLoader aRet = null;

            if (m_UseInternalWmi)
            {
                try
                {
                    var rpmForce = m_Connections.GetInvoker(i_Host, WmiNamespace.CIMV2, null);
                    i_Log.Info("Trying to connect to " + WmiNamespace.MelneRio + " namespace");
                    var wmi = m_Connections.GetInvoker(i_Host, WmiNamespace.MelneRio, null);

                    // The CIMV2 invoker is used only to count processors. This class also returns
                    // a _Total row, so one row is subtracted: 9 rows give 8, and zero or one row
                    // is clamped to 1.
                    var objColl = rpmForce.Invoke("SELECT * FROM Win32_PerfFormattedData_PerfOS_Processor");
                    int processorCount = 0;
                    foreach (ManagementObject o in objColl)
                        ++processorCount;
                    if (--processorCount <= 0)
                        processorCount = 1;

                    aRet = new PerfInternalWmiLoader(wmi, null, i_Log, processorCount);
                    i_Log.Info("Internal WMI loader was created");
                }
                catch (Exception ex)
                {
                    // The failure is logged and swallowed so that the RPM fallback below still
                    // runs.
                    i_Log.Error(ex, "Failed to create internal WMI loader.");
                }
            }

            if (aRet == null)
            {
                i_Log.Info("Creating PDH/RPM loader");
                aRet = new MelneRio.DataLoader.Performance.RPM.PerfRpmLoader(m_Connections.GetRpmConnection(i_Host), i_Log);
            }
            return aRet;
        }

        public IPerfLoader CreateVmLoader(IBaseLogger i_Log, string i_ServerAddress, NetworkCredential i_ServerCreds, string i_VmDnsName, string i_VmId, NetworkCredential i_VmCreds, bool i_TryDirect)
        {
            throw new NotImplementedException();
        }

        public void RemoveConnection(string i_Host)
        {
            // Only the host's RPM connection is dropped from the holder.
            m_Connections.RemoveRpmConnection(i_Host);
        }
        private ConnectionHolder m_Connections;
        private bool m_UseInternalWmi;
    }
}
