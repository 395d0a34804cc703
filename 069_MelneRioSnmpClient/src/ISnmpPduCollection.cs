/*
 * COM-visible contract for a list of SNMP variable bindings: COM callers add entries by OID and
 * value, while the list itself is hidden from COM and read by the .NET trap senders.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Lextm.SharpSnmpLib;

namespace MelneRio.SnmpClient
{
    /// <summary>
    /// Interoperable version of SnmpPduCollection class.
    /// </summary>
    [ComVisible(true)]
    [Guid("30C2845D-1DBC-460F-B1EF-405E7C46466D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISnmpPduCollection
    {
        [ComVisible(false)]
        List<Variable> Items { get; set; }

        void AddString(string oid, string value);

        void AddOid(string oid, string value);

    }
}
