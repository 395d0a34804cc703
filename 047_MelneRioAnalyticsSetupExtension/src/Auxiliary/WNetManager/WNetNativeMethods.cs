/*
 * P/Invoke declarations for connecting to and disconnecting from network resources through
 * Mpr.dll. It includes the NETRESOURCEW layout and the flag values the connection code passes.
 */
using System.Runtime.InteropServices;

namespace MelneRio.Analytics.SetupExtension.Auxiliary.WNetManager
{
    internal class WNetNativeMethods
    {
        internal const int NO_ERROR = 0;

        internal const uint RESOURCE_CONNECTED = 0x00000001;
        internal const uint RESOURCETYPE_ANY = 0x00000000;
        internal const uint RESOURCEDISPLAYTYPE_GENERIC = 0x00000000;
        internal const uint RESOURCEUSAGE_CONNECTABLE = 0x00000001;

        /// <summary>
        /// The sequential Unicode layout mirrors the native structure field by field, so field
        /// order must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct NETRESOURCEW
        {
            public uint dwScope;
            public uint dwType;
            public uint dwDisplayType;
            public uint dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        /// <summary>
        /// These functions return their error code directly, which is why SetLastError is not
        /// requested. The password parameter comes before the user name.
        /// </summary>
        [DllImport("Mpr.dll", CharSet = CharSet.Unicode)]
        public static extern int WNetAddConnection2W(
            [In] ref NETRESOURCEW lpNetResource,
            [In] string lpPassword,
            [In] string lpUserName,
            [In] uint dwFlags);

        /// <summary>
        /// fForce is marshalled as a four-byte Win32 BOOL.
        /// </summary>
        [DllImport("Mpr.dll", CharSet = CharSet.Unicode)]
        public static extern int WNetCancelConnection2W(
            [In] string lpName,
            [In] uint dwFlags,
            [In][MarshalAs(UnmanagedType.Bool)] bool fForce);
    }
}
