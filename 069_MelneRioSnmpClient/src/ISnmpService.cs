/*
 * COM-visible contract for sending SNMP v1, v2 and v3 traps to one receiver host and port, each
 * carrying the bindings gathered in an ISnmpPduCollection.
 */
using System.Runtime.InteropServices;

namespace MelneRio.SnmpClient
{
    /// <summary>
    /// Interoperable version of SnmpService class.
    /// </summary>
    [ComVisible(true)]
    [Guid("90BEE5F6-D146-43A8-B27F-ABD3AF495722")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISnmpService
    {
        void SendV1Trap(string receiver, int receiverPort, string community, string senderSysObjectId, int genericTrap, int specificTrap,
            ISnmpPduCollection varList);

        void SendV2Trap(string receiver, int receiverPort, string community, string trapObjectId, ISnmpPduCollection varList);

        /// <summary>
        /// authMode and privacyMode are plain ints that the implementation casts to its
        /// authentication and privacy mode enums, and engineId is passed as a string of hex digits.
        /// </summary>
        void SendV3Trap(string receiver, int receiverPort, string engineId, 
            int senderEngineBoots, int senderEngineTime, string senderUserName,
            string trapObjectId, ISnmpPduCollection varList,
            int authMode, string authSecret, int privacyMode, string privacySecret);
    }
}
