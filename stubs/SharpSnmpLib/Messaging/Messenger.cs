// Stands in for the SharpSnmpLib library: v1 and v2c trap messages sent as UDP datagrams.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Lextm.SharpSnmpLib.Messaging
{
    public static class Messenger
    {
        /// <summary>
        /// sysUpTime.0 and snmpTrapOID.0, the first two variables of every v2 trap.
        /// </summary>
        internal static readonly ObjectIdentifier SysUpTime = new("1.3.6.1.2.1.1.3.0");
        internal static readonly ObjectIdentifier SnmpTrapOid = new("1.3.6.1.6.3.1.1.4.1.0");

        /// <summary>
        /// Sends Message { version 0, community, Trap-PDU [4] { enterprise, agent-addr, generic-trap,
        /// specific-trap, time-stamp, variable-bindings } }.
        /// </summary>
        public static void SendTrapV1(EndPoint receiver, IPAddress agent, OctetString community, ObjectIdentifier enterprise,
            GenericCode generic, int specific, uint timestamp, IList<Variable> variables)
        {
            var pdu = Ber.Tlv(Ber.TrapV1Pdu, new[]
            {
                enterprise.ToBytes(), new IP(agent).ToBytes(), Ber.Int((int)generic), Ber.Int(specific),
                new TimeTicks(timestamp).ToBytes(), VariableBindings(variables)
            });
            Send(receiver, Ber.Sequence(Ber.Int((int)VersionCode.V1), community.ToBytes(), pdu));
        }

        /// <summary>
        /// Sends Message { version, community, SNMPv2-Trap-PDU [7] { request-id, 0, 0, variable-bindings } },
        /// the bindings led by sysUpTime.0 and snmpTrapOID.0 (the trap's identifier).
        /// </summary>
        public static void SendTrapV2(int requestId, VersionCode version, EndPoint receiver, OctetString community,
            ObjectIdentifier enterprise, uint timestamp, IList<Variable> variables)
        {
            Send(receiver, Ber.Sequence(Ber.Int((int)version), community.ToBytes(), TrapV2Pdu(requestId, enterprise, timestamp, variables)));
        }

        internal static byte[] TrapV2Pdu(int requestId, ObjectIdentifier enterprise, uint timestamp, IList<Variable> variables) =>
            Ber.Tlv(Ber.TrapV2Pdu, new[]
            {
                Ber.Int(requestId), Ber.Int(0), Ber.Int(0),
                VariableBindings(new[] { new Variable(SysUpTime, new TimeTicks(timestamp)), new Variable(SnmpTrapOid, enterprise) }
                    .Concat(variables ?? Enumerable.Empty<Variable>()))
            });

        private static byte[] VariableBindings(IEnumerable<Variable> variables) =>
            Ber.Tlv(Ber.SequenceTag, (variables ?? Enumerable.Empty<Variable>()).Select(v => v.ToBytes()));

        internal static void Send(EndPoint receiver, byte[] datagram)
        {
            using var socket = new Socket(receiver.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            socket.SendTo(datagram, receiver);
        }
    }
}
