/*
 * Builds the variable-binding list for a trap: each Add call turns an OID string and a value into
 * one binding and appends it to Items, keeping call order and duplicates, and the senders pass
 * that list on unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Lextm.SharpSnmpLib;

namespace MelneRio.SnmpClient
{
    [ComVisible(true)]
    [Guid("1243F4BA-D9BE-4B41-B9DF-58851EB8D7AE")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SnmpPduCollection : ISnmpPduCollection
    {
        [ComVisible(false)]
        public List<Variable> Items { get; set; } = new List<Variable>();

        public void AddString(string oid, string value)
        {
            var variable = new Variable(new ObjectIdentifier(oid), new OctetString(value));
            Items.Add(variable);
        }

        public void AddOid(string oid, string value)
        {
            // Unlike AddString, the value is parsed as an object identifier as well, so it must be
            // OID text rather than free text.
            var variable = new Variable(new ObjectIdentifier(oid), new ObjectIdentifier(value));
            Items.Add(variable);
        }
    }
}
