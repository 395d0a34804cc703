using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using DataSets;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    /// <summary>
    /// The SMB share and the server holding it that a UNC path ("\\server\share\...") of a virtual
    /// drive names, both kept under the host or cluster whose machines use them.
    /// </summary>
    public class ShareHelper
    {
        public ShareHelper(string path, PropertiesRetriever parent)
        {
            string[] parts = path.TrimStart('\\').Split('\\');
            if (parts.Length < 2 || string.IsNullOrEmpty(parts[0]) || string.IsNullOrEmpty(parts[1]))
                throw new ArgumentException(string.Format("'{0}' is not a UNC path of a share", path));

            Parent = parent;
            string parentName = parent != null ? parent.Name : string.Empty;
            ShareHost = new ShareHost(parts[0], parentName);
            string scvmmServer = parent != null && parent.Helper != null ? parent.Helper.ScvmmServerName : null;
            Share = new Share(parts[1], parts[0], parentName, scvmmServer);
        }

        public PropertiesRetriever Parent { get; }

        public ShareHost ShareHost { get; }

        public Share Share { get; }

        /// <summary>
        /// True for a path on this share, whatever the case of its letters.
        /// </summary>
        public bool Contains(string path)
        {
            string prefix = Share.SharePath + "\\";
            return path != null && path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// A server that holds shares.
    /// </summary>
    public class ShareHost : PropertiesRetriever
    {
        private readonly string _name;

        public ShareHost(string name, string parentName)
            : base(VIObjectType.HV_ShareHost, ObjectKeyGenerator.GenerateShareHostKey(name, parentName))
        {
            _name = name;
        }

        protected override string getName()
        {
            return _name;
        }

        protected override void retrieve()
        {
            _properties.Add(VIPropType.Name, _name);
        }
    }

    /// <summary>
    /// A share; its capacity and free space come from the file shares that the SCVMM server of the
    /// run reported (SetPsShares), when one of them has this share's path.
    /// </summary>
    public class Share : PropertiesRetriever
    {
        private static readonly Dictionary<string, Collection<PSObject>> _psShares =
            new Dictionary<string, Collection<PSObject>>(StringComparer.OrdinalIgnoreCase);

        private readonly string _name;
        private readonly string _scvmmServer;

        public Share(string name, string shareHostName, string shareHostParentName, string scvmmServer)
            : base(VIObjectType.HV_Share, ObjectKeyGenerator.GenerateShareKey(name, shareHostName, shareHostParentName))
        {
            _name = name;
            _scvmmServer = scvmmServer;
            SharePath = string.Format(@"\\{0}\{1}", shareHostName, name);
        }

        /// <summary>
        /// "\\server\share".
        /// </summary>
        public string SharePath { get; }

        /// <summary>
        /// Keeps the file shares (Get-SCStorageFileShare) of an SCVMM server for the shares built
        /// later in the run.
        /// </summary>
        public static void SetPsShares(string serverName, Collection<PSObject> shares)
        {
            lock (_psShares)
            {
                _psShares[serverName] = shares;
            }
        }

        protected override string getName()
        {
            return _name;
        }

        protected override void retrieve()
        {
            _properties.Add(VIPropType.Name, _name);
            PSObject psShare = findPsShare();
            if (psShare != null)
            {
                _properties.Add(VIPropType.DsCapacity, psShare.Properties["Capacity"]?.Value);
                _properties.Add(VIPropType.DsFreeSpace, psShare.Properties["FreeSpace"]?.Value);
            }
        }

        private PSObject findPsShare()
        {
            Collection<PSObject> shares;
            lock (_psShares)
            {
                if (string.IsNullOrEmpty(_scvmmServer) || !_psShares.TryGetValue(_scvmmServer, out shares) || shares == null)
                    return null;
            }
            foreach (PSObject share in shares)
            {
                if (string.Equals(share.Properties["SharePath"]?.Value?.ToString(), SharePath, StringComparison.OrdinalIgnoreCase))
                    return share;
            }
            return null;
        }
    }
}
