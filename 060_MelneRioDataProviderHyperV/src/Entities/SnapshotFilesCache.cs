/*
 * Thread-safe cache mapping a VHD key to its snapshot files, created per service; every public
 * method runs under one lock. A repeated path for the same key updates the stored size instead of
 * adding a second entry. Find copies a key's cached entries into the caller's list and reports
 * whether the key existed, so callers can skip file queries on a hit.
 */
using System.Collections.Generic;

namespace MelneRio.DataProvider.HyperV.Entities
{
   internal class SnapshotFilesCache
    {
        private Service m_Service;
        /// <summary>
        /// One lock guards both the outer map and every per-key dictionary.
        /// </summary>
        private readonly object m_Lock = new object();
        Dictionary<string, FileDictionaty> m_CachedFilesBySnapshot = new Dictionary<string, FileDictionaty>();

        public SnapshotFilesCache(Service i_Service)
        {
            m_Service = i_Service;
        }

        class FileDictionaty
        {
            public void Add(HvVmSnapshotFile file)
            {
                HvVmSnapshotFile temp = null;
                // Same path: the existing object's size is overwritten, e.g. P with 10, then P
                // with 20, leaves one entry of size 20.
                if (m_Files.TryGetValue(file.Path, out temp))
                {
                    temp.FileSize = file.FileSize;
                }
                else
                {
                    m_Files.Add(file.Path, file);
                }
           }

            public ICollection<HvVmSnapshotFile> Files
            {
                get
                {
                    // Live view of the values, so it reflects later Adds for this key.
                    return m_Files.Values;
                }
            }

            Dictionary<string, HvVmSnapshotFile> m_Files = new Dictionary<string, HvVmSnapshotFile>();
        }

        public void Add(string vhdKey, HvVmSnapshotFile file)
        {
            lock (m_Lock)
            {
                FileDictionaty filedict = null;
                m_CachedFilesBySnapshot.TryGetValue(vhdKey, out filedict);
                if (filedict == null)
                {
                    filedict = new FileDictionaty();
                    m_CachedFilesBySnapshot.Add(vhdKey, filedict);
                }
                filedict.Add(file);
            }
        }

        /// <summary>
        /// Appends to o_Files without clearing it, so callers clear the list first; copying happens
        /// inside the lock, so the caller's list does not share the live view.
        /// </summary>
        public bool Find(string i_VhdKey, ref List<Api.EntityInterfaces.HyperV.IHvVmSnapshotFile> o_Files)
        {
            lock (m_Lock)
            {
                var files = findImpl(i_VhdKey);
                if (files != null)
                {
                    o_Files.AddRange(files);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        ICollection<HvVmSnapshotFile> findImpl(string vhdKey)
        {
            // The lock is taken again when called from Find; .NET monitor locks are reentrant, so
            // the same thread does not block itself.
            lock (m_Lock)
            {
                FileDictionaty dict = null;
                m_CachedFilesBySnapshot.TryGetValue(vhdKey, out dict);
                if (dict != null)
                {
                    return dict.Files;
                }
                else
                {
                    return null;
                }
            }
        }

        public void Clear(string vhdGuid)
        {
            lock (m_Lock)
            {
                // A key that is not present is ignored.
                m_CachedFilesBySnapshot.Remove(vhdGuid);
            }
        }

        public void Clear()
        {
            lock (m_Lock)
            {
                m_CachedFilesBySnapshot.Clear();
            }
        }
    }
}
