/*
 * Describes a message passed over a named pipe as fixed native memory: two unsigned 16-bit port
 * numbers, then an inline buffer of 128 UTF-16 characters, kept in declaration order for a total
 * of 260 bytes.
 */
using System;
using System.Runtime.InteropServices;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Debug;


using Cyleno.Setup.Extensions.Helpers;

using Cyleno.Setup.Extensions.Host.Log;
using Cyleno.Setup.Extensions.Host.Properties;

namespace Cyleno.Setup.Extensions.Host
{
    /// <summary>
    /// Struct to handle data send by named-pipe.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    struct ConnectionMessage
    {
        public UInt16 callbackPort;
        public UInt16 hostPort;
    /// <summary>
    /// The string is marshaled inline rather than as a pointer, and the 128 characters include the
    /// terminator, so at most 127 characters are kept.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string entropy;
}
}
