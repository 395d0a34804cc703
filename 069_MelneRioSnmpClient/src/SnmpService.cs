/*
 * Sends SNMP traps over UDP to a receiver given by host and port, one method per protocol version.
 * Each send opens a UdpClient for the receiver, uses its connected remote endpoint as the target,
 * and stamps the trap with the time since boot in hundredths of a second. The static counters
 * shared by all instances give every v2 and v3 trap a fresh request id and every v3 trap a fresh
 * message id. For v3, CreatePrivacyProvider turns the integer modes and secrets into the library's
 * authentication and privacy pair, and HexToBin turns the hex engine id into bytes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Lextm.SharpSnmpLib.Security;
using MelneRio.Enums;

namespace MelneRio.SnmpClient
{
    [ComVisible(true)]
    [Guid("5D1CF5C4-E067-4D9D-9C57-27CFA4A27B12")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SnmpService : ISnmpService
    {
        /// <summary>
        /// A static constructor runs once, before the first instance is created, so these flags are
        /// set before any trap is built.
        /// </summary>
        static SnmpService()
        {
            // Mark DES and AES as supported in the SNMP library so that the privacy providers can be used.
            typeof(Helper).GetField("_desSupported", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, true);
            typeof(Helper).GetField("_aesSupported", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, true);
        }

        #region Interface methods

        public void SendV1Trap(
            string receiver, int receiverPort, string community, string senderSysObjectId, int genericTrap,
            int specificTrap,
            ISnmpPduCollection varList)
        {
            // The host-and-port constructor connects the socket, so the OS picks a local address,
            // read below, and RemoteEndPoint holds the resolved receiver.
            using var udpClient = new UdpClient(receiver, receiverPort);

            // Use localEndPoint from UdpClient as the senderIp or use Any if it is not an IPv4 address.
            var localEndPoint = udpClient.Client.LocalEndPoint as IPEndPoint;
            var localAddress = localEndPoint?.Address;
            // An SNMPv1 trap carries the agent address as an IPv4 address, so an IPv6 local
            // address is replaced by 0.0.0.0.
            var senderIp = localAddress?.AddressFamily == AddressFamily.InterNetwork
                ? localAddress
                : IPAddress.Any;

            // genericTrap is cast to GenericCode without a range check; specificTrap is passed
            // through as given.
            Messenger.SendTrapV1(udpClient.Client.RemoteEndPoint, senderIp,
                new OctetString(community, Encoding.UTF8),
                new ObjectIdentifier(senderSysObjectId),
                (GenericCode) genericTrap, specificTrap,
                GetUpTime(),
                varList.Items);
        }

        /// <summary>
        /// Shared by SendV2Trap and SendV3Trap across all instances; Interlocked keeps concurrent
        /// sends from getting the same id, so the first trap gets 1, the next 2, and so on.
        /// </summary>
        private static int _requestId;

        public void SendV2Trap(
            string receiver, int receiverPort, string community, string trapObjectId, ISnmpPduCollection varList)
        {
            using var udpClient = new UdpClient(receiver, receiverPort);
            var receivedRequestId = Interlocked.Increment(ref _requestId);

            Messenger.SendTrapV2(receivedRequestId, VersionCode.V2,
                udpClient.Client.RemoteEndPoint,
                new OctetString(community, Encoding.UTF8),
                new ObjectIdentifier(trapObjectId),
                GetUpTime(),
                varList.Items);
        }

        /// <summary>
        /// Counts v3 messages only, separately from _requestId, so after two v2 traps and one v3
        /// trap the v3 trap carries message id 1 and request id 3.
        /// </summary>
        private static int _messageId;

        public void SendV3Trap(
            string receiver, int receiverPort, string engineId, int senderEngineBoots, int senderEngineTime,
            string senderUserName,
            string trapObjectId,
            ISnmpPduCollection varList,
            int authMode, string authSecret,
            int privacyMode, string privacySecret)
        {
            using var udpClient = new UdpClient(receiver, receiverPort);

            // The ints are cast straight to the enums, so a value matching no member falls into
            // the default branches of CreatePrivacyProvider.
            var privacyProvider = CreatePrivacyProvider((SnmpAuthenticationMode) authMode, authSecret,
                (SnmpPrivacyMode) privacyMode, privacySecret);

            // Messenger.SendTrapV2() doesn't allow to set up all parameters => create and send the Trap message explicitly.
            // 'maxSize' is set to a common value of 0x10000.
            var trapMessage = new TrapV2Message(VersionCode.V3, Interlocked.Increment(ref _messageId),
                Interlocked.Increment(ref _requestId),
                new OctetString(senderUserName, Encoding.UTF8),
                new ObjectIdentifier(trapObjectId),
                GetUpTime(), varList.Items, privacyProvider, 0x10000,
                new OctetString(HexToBin(engineId)), senderEngineBoots, senderEngineTime);

            // The message is sent to the endpoint resolved by the UdpClient constructor, not
            // through the socket itself.
            trapMessage.Send(udpClient.Client.RemoteEndPoint);
        }

        #endregion

        #region Auxiliary methods

        /// <summary>
        /// Builds the v3 security pair in two steps: an authentication provider from authMode and
        /// authSecret, then a privacy provider from privacyMode and privacySecret that wraps it.
        /// </summary>
        private IPrivacyProvider CreatePrivacyProvider(SnmpAuthenticationMode authMode, string authSecret,
            SnmpPrivacyMode privacyMode, string privacySecret)
        {
            // With neither authentication nor privacy, the library's ready no-auth, no-privacy
            // pair is returned and both secrets are ignored.
            if (authMode == SnmpAuthenticationMode.None &&
                privacyMode == SnmpPrivacyMode.None)
                return DefaultPrivacyProvider.DefaultPair;

            IAuthenticationProvider authProvider;

            switch (authMode)
            {
                case SnmpAuthenticationMode.Md5:
                    authProvider = new MD5AuthenticationProvider(new OctetString(authSecret, Encoding.UTF8));
                    break;
                case SnmpAuthenticationMode.Sha1:
                    authProvider = new SHA1AuthenticationProvider(new OctetString(authSecret, Encoding.UTF8));
                    break;
                case SnmpAuthenticationMode.Sha256:
                    authProvider = new SHA256AuthenticationProvider(new OctetString(authSecret, Encoding.UTF8));
                    break;
                case SnmpAuthenticationMode.Sha384:
                    authProvider = new SHA384AuthenticationProvider(new OctetString(authSecret, Encoding.UTF8));
                    break;
                case SnmpAuthenticationMode.Sha512:
                    authProvider = new SHA512AuthenticationProvider(new OctetString(authSecret, Encoding.UTF8));
                    break;
                // None or an unknown mode gives no authentication, while privacy can still be
                // chosen below.
                default:
                    authProvider = DefaultAuthenticationProvider.Instance;
                    break;
            }

            IPrivacyProvider privacyProvider;

            switch (privacyMode)
            {
                case SnmpPrivacyMode.Des:
                    privacyProvider = new DESPrivacyProvider(new OctetString(privacySecret, Encoding.UTF8), authProvider);
                    break;
                case SnmpPrivacyMode.TripleDes:
                    privacyProvider =
                        new TripleDESPrivacyProvider(new OctetString(privacySecret, Encoding.UTF8), authProvider);
                    break;
                case SnmpPrivacyMode.Aes128:
                    privacyProvider = new AESPrivacyProvider(new OctetString(privacySecret, Encoding.UTF8), authProvider);
                    break;
                case SnmpPrivacyMode.Aes192:
                    privacyProvider =
                        new AES192PrivacyProvider(new OctetString(privacySecret, Encoding.UTF8), authProvider);
                    break;
                case SnmpPrivacyMode.Aes256:
                    privacyProvider =
                        new AES256PrivacyProvider(new OctetString(privacySecret, Encoding.UTF8), authProvider);
                    break;
                // None or an unknown mode gives an unencrypted provider around the chosen
                // authentication; for example Sha256 with None yields signed but plain traps.
                default:
                    privacyProvider = new DefaultPrivacyProvider(authProvider);
                    break;
            }

            return privacyProvider;
        }

        /// <summary>
        /// Reads two hex digits per byte, so "0A1B" becomes { 0x0A, 0x1B }; with an odd length the
        /// last Substring call throws, and an empty string gives an empty array.
        /// </summary>
        private static byte[] HexToBin(string hex)
        {
            var len = hex.Length;
            var bytes = new byte[len / 2];
            for (var i = 0; i < len; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }

            return bytes;
        }

        [DllImport("kernel32.dll")]
        private static extern ulong GetTickCount64();

        /// <summary>
        /// Tick counts are milliseconds, so dividing by 10 gives hundredths: 123456 ms since boot
        /// becomes 12345.
        /// </summary>
        private static uint GetUpTime()
        {
            // the time is measured in hundredths of a second since boot.
            // sysUpTime is a 32-bit unsigned value. It will overflow after 497 days.
            // kernel32 exists only on Windows; elsewhere the runtime's tick count is the same time since boot.
            return (uint) ((OperatingSystem.IsWindows() ? GetTickCount64() : (ulong) Environment.TickCount64) / 10);
        }

        #endregion
    }
}
