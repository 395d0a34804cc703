/*
 * Stands for a host with an id and a name and answers whether that name refers to this machine.
 * The check parses the name as an IP address, or resolves it through DNS. It then compares the
 * result with the unicast addresses of every network interface. A Lazy makes the check run at most
 * once for each Host.
 */
using System.Net;
using System.Net.NetworkInformation;
using MelneRio.Collector.Vbm.Models;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public partial class Host : IHost
    {
        private readonly VbmCollector _collector;

        public Guid Id { get; }

        public string Name
        {
            get
            {
                lock (_lock)
                {
                    return _name;
                }
            }
        }

        public Host(DbHost dbHost, VbmCollector collector)
        {
            Id = dbHost.HostId;
            _name = dbHost.Hostname;
            _collector = collector;
            // Lazy<bool> defers the network check until isLocal is first read, and then keeps the
            // result.
            _lazyIsLocal = new(GetIsLocal);
        }

        #region Private
        private string _name;
        private readonly object _lock = new();
        private readonly Lazy<bool> _lazyIsLocal;

        /// <summary>
        /// This constructor leaves _collector unset.
        /// </summary>
        public Host(Guid id, string name)
        {
            Id = id;
            _name = name;
            _lazyIsLocal = new(GetIsLocal);
        }

        public bool isLocal => _lazyIsLocal.Value;

        /// <summary>
        /// Any failure here, such as a DNS lookup error, is swallowed, and the method then returns
        /// false. So does a name that matches no local address.
        /// </summary>
        public static bool GetIsLocal(string name)
        {
            try
            {
                IPAddress[] hostAddresses;

                if (IPAddress.TryParse(name, out var ipAddress))
                {
                    hostAddresses = [ipAddress];
                }
                else
                {
                    hostAddresses = Dns.GetHostEntry(name).AddressList;
                }

                var localAddresses = NetworkInterface.GetAllNetworkInterfaces().SelectMany(x => x.GetIPProperties().UnicastAddresses).Select(x => x.Address).ToArray();

                foreach (var hostAddress in hostAddresses)
                {
                    foreach (var localAddress in localAddresses)
                    {
                        if (localAddress.Equals(hostAddress))
                        {
                            return true;
                        }
                    }
                }
            }
            catch { }

            return false;
        }

        private bool GetIsLocal()
        {
            return GetIsLocal(this.Name);
        }
        #endregion
    }
}
