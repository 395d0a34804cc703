/*
 * Holds named COM HRESULT codes as Int32 statics; each hex value exceeds Int32.MaxValue, so the
 * unchecked cast is needed and stores it as a negative number.
 */
using System;

namespace MelneRio.Collector.Common.Management
{
   class HResult
   {
      public static readonly Int32 _RPC_E_DISCONNECTED = unchecked((Int32)0x80010108);
      public static readonly Int32 _RPC_E_UNAVAILABLE = unchecked((Int32)0x800706BA);
      public static readonly Int32 _E_INTERFACEUNKNOWN = unchecked((Int32)0x800706B5);
      public static readonly Int32 _E_ACCESSDENIED = unchecked((Int32)0x80070005);
      public static readonly Int32 _RPC_S_CALL_FAILED = unchecked((Int32)0x800706BF);
      public static readonly Int32 _RPC_S_SEC_PKG_ERROR = unchecked((Int32)0x80070721);
      public static readonly Int32 _WMI_QUOTA_VIOLATION = unchecked((Int32)0x8004106C);
   }
}
