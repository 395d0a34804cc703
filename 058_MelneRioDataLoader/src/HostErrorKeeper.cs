/*
 * Keeps one status record per managed object reference, upserted by its type and value and guarded
 * by a lock. Derived classes report through addHostErrorInfo, and readers get a snapshot array.
 */
using System;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataLoader
{
    public class HostErrorKeeper
    {
        public enum Status
        {
            NoError = 0,
            Warning = 1,
            Error = 2,
            // Named by the Hyper-V provider (060) for a host it could not connect to; its stored number is unknown (the
            // next free one).
            ConnectionError = 3,
        }

        private object m_HostErrorInfoGuard = new object();
        private List<HostErrorInfo> m_HostErrorInfo = new List<HostErrorInfo>();

        public void ClearHostStatuses()
        {
            lock (m_HostErrorInfoGuard)
                m_HostErrorInfo.Clear();
        }

        public IHostErrorInfo[] ErrorInfo
        {
            get
            {
                IHostErrorInfo[] arrInfo = null;
                lock (m_HostErrorInfoGuard)
                {
                    // The copy is taken under the lock, so callers can enumerate the result while
                    // other threads keep adding entries.
                    var tmp = m_HostErrorInfo.ToArray();
                    arrInfo = tmp;
                }
                return arrInfo;
            }
        }

        protected void addHostErrorInfo(IMoRef i_Moref)
        {
            // Records a NoError status with an empty message, replacing any earlier warning or
            // error for that reference.
            this.addHostErrorInfo(i_Moref, Status.NoError, string.Empty);
        }

        /// <summary>
        /// A null reference is ignored. An entry whose MoRef has the same Type and Value is updated
        /// in place; otherwise a new one is appended, so there is at most one entry per reference.
        /// </summary>
        protected void addHostErrorInfo(IMoRef i_Moref, Status i_Status, string i_Message)
        {
            if (i_Moref == null)
                return;

            var info = new HostErrorInfo();
            info.MoRef = i_Moref;
            info.Status = (int)i_Status;
            info.Message = i_Message;
            lock (m_HostErrorInfoGuard)
            {
                var found = m_HostErrorInfo.Find(i_ErrInfo => i_ErrInfo.MoRef.Type == i_Moref.Type && i_ErrInfo.MoRef.Value == i_Moref.Value);
                if (found == null)
                {
                    found = new HostErrorInfo();
                    m_HostErrorInfo.Add(found);
                }
                found.MoRef = i_Moref;
                found.Status = info.Status;
                found.Message = info.Message;
            }
        }

    }
}
