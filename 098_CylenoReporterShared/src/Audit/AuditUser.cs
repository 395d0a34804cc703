using System;
using System.Linq;
using System.Security.Claims;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Audit
{
    /// <summary>
    /// The user an audit record names, with the address the request came from.
    /// </summary>
    public class AuditUser
    {
        public AuditUser(string name, string sid, string remoteAddress, AccessTokenRole role)
        {
            Name = name;
            Sid = sid;
            RemoteAddress = remoteAddress;
            Role = role;
        }

        /// <summary>
        /// Reads the name, the SID claim and the first role claim that names an AccessTokenRole
        /// (roles are put into claims by their enum names); without one the role is Unknown.
        /// </summary>
        public AuditUser(ClaimsIdentity identity, string remoteAddress)
            : this(identity.Name,
                identity.TryGetString(ClaimTypes.Sid),
                remoteAddress,
                identity.FindAll(ClaimTypes.Role)
                    .Select(c => Enum.TryParse(c.Value, out AccessTokenRole role) ? role : (AccessTokenRole?)null)
                    .FirstOrDefault(r => r.HasValue) ?? AccessTokenRole.Unknown)
        {
        }

        public string Name { get; }

        public string Sid { get; }

        public string RemoteAddress { get; }

        public AccessTokenRole Role { get; }

        /// <summary>
        /// Administrators are audited as privileged users.
        /// </summary>
        public bool IsPrivileged => Role is AccessTokenRole.Admin or AccessTokenRole.Administrator;
    }
}
