/*
 * Turns the management settings of a Destination into a connected WMI ManagementScope. CreateScope
 * reads the address, namespace, user and password entries from the target's management section. A
 * scope is remote only when an address is present and that address does not resolve to this
 * machine; it then gets a \\address\namespace path and any credentials given. Otherwise it is a
 * local scope on the namespace alone, with no credentials. Both kinds use impersonation, packet
 * privacy and a five-second timeout, and both are connected before they are returned, so
 * connection errors surface from CreateScope.
 */
using System.Diagnostics.CodeAnalysis;
using System.Management;
using NetDns = System.Net.Dns;
using static Cyleno.DM.Requester.Request.label.Request.Target.Management;

namespace Cyleno.DM.Requester.Server.Appliance.Management
{
    internal static class TargetExtension
    {
        /// <summary>
        /// Key labels come from the statically imported Management label class and are cached once,
        /// so every accessor indexes the same section and entries.
        /// </summary>
        private static readonly string _Management =              _Name;
        private static readonly string _Address =                Address;
        private static readonly string _Namespace =              Namespace;
        private static readonly string _User =                      User;
        private static readonly string _Password =              Password;

        /// <summary>
        /// "." is treated as local without a lookup. Any other host counts as local if one of its
        /// DNS addresses is loopback or equals an address of this machine's own host name. DNS
        /// errors propagate to the caller.
        /// </summary>
        private static bool IsLocal(string host)
        {
            try
            {
                if( host == "." ) return true;
                foreach(var ip in NetDns.GetHostAddresses(host))
                {
                    if( System.Net.IPAddress.IsLoopback( ip ) ) return true;
                    foreach(var local in NetDns.GetHostAddresses(NetDns.GetHostName()))
                        if ( ip.Equals( local ) ) return true;
                }
            }
            catch { throw; }
            return false;
        }

        /// <summary>
        /// Address is non-null, and the result is true, only when the management section holds an
        /// address entry whose string value is not null.
        /// </summary>
        public static bool IsRemote(this Destination target, [NotNullWhen(true)] out string? Address)
            => (Address = target[_Management].Contains(_Address) ? target[_Management][_Address].Get<string>() : null) != null;
        public static string GetNamespace(this Destination target) => target[_Management][_Namespace].Get<string>();
        public static string GetUser(this Destination target) => target[_Management][_User].Get<string>();
        public static string GetPassword(this Destination target) => target[_Management][_Password].Get<string>();

        public static ManagementScope CreateScope(this Destination target)
        {
            ManagementScope _Remote(string address, Destination @as)
            {
                // For an address of srv01 and a namespace of root\cimv2, the path becomes
                // \\srv01\root\cimv2. User and password are set only when their entries exist; a
                // null value leaves WMI to use the caller's identity.
                var scope = new ManagementScope(new ManagementPath($"\\\\{address}\\{@as.GetNamespace()}")
                    , new ConnectionOptions
                    {
                        Username = @as[_Management].Contains(_User) ? @as.GetUser() : null,
                        Password = @as[_Management].Contains(_Password) ? @as.GetPassword() : null,
                        Impersonation = ImpersonationLevel.Impersonate,
                        Authentication = AuthenticationLevel.PacketPrivacy,
                        EnablePrivileges = false,
                        Timeout = System.TimeSpan.FromSeconds(5)
                    });
                return scope;
            }
            ManagementScope _Local(Destination target)
            {
                // The path has no server part, so WMI resolves it against the local machine.
                var scope = new ManagementScope(new ManagementPath(target.GetNamespace())
                    , new ConnectionOptions
                    {
                        Impersonation      = ImpersonationLevel.Impersonate,
                        Authentication     = AuthenticationLevel.PacketPrivacy,
                        EnablePrivileges   = false,
                        Timeout            = System.TimeSpan.FromSeconds(5)
                    });
                return scope;
            }
            // A configured address that resolves to this machine still takes the local branch.
            var manage = target.IsRemote( out var remote ) && !IsLocal( remote )
                         ? _Remote( remote, target ) : _Local( target );
            // Connect is called here so that the caller receives a scope that is already usable.
            manage.Connect();
            return manage;
        }
    }
}
