/*
 * Builds the protobuf file descriptor for one schema once per process and exposes it through a
 * read-only property. The static constructor decodes an embedded byte block and links it to two
 * dependency descriptors. It then maps seven message classes to their parsers and property names.
 * Reading Descriptor runs the static constructor first, so callers never see the field before it
 * is set.
 */
#pragma warning disable 1591, 0612, 3021, 8981, CS0105
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace EmPelriNor {

  /// <summary>Holder for reflection information generated from em_backup_server.proto</summary>
  public static class EmBackupServerReflection {

    #region Descriptor
    /// <summary>File descriptor for em_backup_server.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The CLR runs the static constructor before this first read, so the value is already built.
      // If that constructor threw, every access throws TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor assigns this field, exactly once.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor once and synchronizes it across threads, so concurrent
    /// first readers share one descriptor.
    /// </summary>
    static EmBackupServerReflection() {
      // The pieces are joined in order and then base64-decoded into serialized descriptor bytes.
      // Changing or reordering any piece corrupts the data: FromBase64String raises
      // FormatException, or descriptor building fails afterwards.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZlbV9iYWNrdXBfc2VydmVyLnByb3RvEhJFbVZlZWFtSW50ZWdyYXRpb24a",
            "Hmdvb2dsZS9wcm90b2J1Zi93cmFwcGVycy5wcm90bxodZW1fbWFpbnZlZWFt",
            "aW50ZWdyYXRpb24ucHJvdG8ijAEKDEJhY2t1cFNlcnZlchIrCgNrZXkYASAB",
            "KAsyHi5FbVZlZWFtSW50ZWdyYXRpb24uRGVmYXVsdEtleRIqCgRuYW1lGAIg",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEgwKBHBvcnQYAyAB",
            "KBESFQoNY3VycmVudF9kYl9pZBgEIAEoCSI7CiNCYWNrdXBTZXJ2ZXJGaW5k",
            "RlFETklucHV0UGFyYW1ldGVycxIUCgxpbnN0YW5jZV91aWQYASABKAkiVAok",
            "QmFja3VwU2VydmVyRmluZEZRRE5PdXRwdXRQYXJhbWV0ZXJzEiwKBnJlc3Vs",
            "dBgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZSI6CiJCYWNr",
            "dXBTZXJ2ZXJJc0xvY2FsSW5wdXRQYXJhbWV0ZXJzEhQKDGluc3RhbmNlX3Vp",
            "ZBgBIAEoCSI1CiNCYWNrdXBTZXJ2ZXJJc0xvY2FsT3V0cHV0UGFyYW1ldGVy",
            "cxIOCgZyZXN1bHQYASABKAgiQgoqQmFja3VwU2VydmVyRmluZERuc0hvc3RO",
            "YW1lSW5wdXRQYXJhbWV0ZXJzEhQKDGluc3RhbmNlX3VpZBgBIAEoCSJbCitC",
            "YWNrdXBTZXJ2ZXJGaW5kRG5zSG9zdE5hbWVPdXRwdXRQYXJhbWV0ZXJzEiwK",
            "BnJlc3VsdBgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZTL0",
            "BAoXQmFja3VwU2VydmVyRGF0YUNvbGxlY3QSXQoTR2V0QmFja3VwU2VydmVy",
            "QnlJZBIkLkVtVmVlYW1JbnRlZ3JhdGlvbi5Db21tb25GaWx0ZXJCeUlkGiAu",
            "RW1WZWVhbUludGVncmF0aW9uLkJhY2t1cFNlcnZlchJqCiFHZXRCYWNrdXBT",
            "ZXJ2ZXJMaXN0QnlDdXN0b21GaWx0ZXISIS5FbVZlZWFtSW50ZWdyYXRpb24u",
            "R2VuZXJhbEZpbHRlchogLkVtVmVlYW1JbnRlZ3JhdGlvbi5CYWNrdXBTZXJ2",
            "ZXIwARJ9CghGaW5kRlFEThI3LkVtVmVlYW1JbnRlZ3JhdGlvbi5CYWNrdXBT",
            "ZXJ2ZXJGaW5kRlFETklucHV0UGFyYW1ldGVycxo4LkVtVmVlYW1JbnRlZ3Jh",
            "dGlvbi5CYWNrdXBTZXJ2ZXJGaW5kRlFETk91dHB1dFBhcmFtZXRlcnMSegoH",
            "SXNMb2NhbBI2LkVtVmVlYW1JbnRlZ3JhdGlvbi5CYWNrdXBTZXJ2ZXJJc0xv",
            "Y2FsSW5wdXRQYXJhbWV0ZXJzGjcuRW1WZWVhbUludGVncmF0aW9uLkJhY2t1",
            "cFNlcnZlcklzTG9jYWxPdXRwdXRQYXJhbWV0ZXJzEpIBCg9GaW5kRG5zSG9z",
            "dE5hbWUSPi5FbVZlZWFtSW50ZWdyYXRpb24uQmFja3VwU2VydmVyRmluZERu",
            "c0hvc3ROYW1lSW5wdXRQYXJhbWV0ZXJzGj8uRW1WZWVhbUludGVncmF0aW9u",
            "LkJhY2t1cFNlcnZlckZpbmREbnNIb3N0TmFtZU91dHB1dFBhcmFtZXRlcnNC",
            "FaoCEkVtVmVlYW1JbnRlZ3JhdGlvbmIGcHJvdG8z"));
      // Reading each dependency's Descriptor runs that holder's own static initialization first.
      // Those descriptors must cover every file the serialized data imports. The seven message
      // entries must follow the order of messages in that data, and each name array must follow
      // its fields' order, or properties bind to the wrong fields. The two leading nulls mean no
      // file-level enums or extensions. The four trailing nulls per message mean no oneofs, nested
      // enums, extensions or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::EmPelriNor.EmMainpelrinorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::EmPelriNor.BackupServer), global::EmPelriNor.BackupServer.Parser, new[]{ "Key", "Name", "Port", "CurrentDbId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::EmPelriNor.BackupServerFindFQDNInputParameters), global::EmPelriNor.BackupServerFindFQDNInputParameters.Parser, new[]{ "InstanceUid" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::EmPelriNor.BackupServerFindFQDNOutputParameters), global::EmPelriNor.BackupServerFindFQDNOutputParameters.Parser, new[]{ "Result" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::EmPelriNor.BackupServerIsLocalInputParameters), global::EmPelriNor.BackupServerIsLocalInputParameters.Parser, new[]{ "InstanceUid" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::EmPelriNor.BackupServerIsLocalOutputParameters), global::EmPelriNor.BackupServerIsLocalOutputParameters.Parser, new[]{ "Result" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::EmPelriNor.BackupServerFindDnsHostNameInputParameters), global::EmPelriNor.BackupServerFindDnsHostNameInputParameters.Parser, new[]{ "InstanceUid" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::EmPelriNor.BackupServerFindDnsHostNameOutputParameters), global::EmPelriNor.BackupServerFindDnsHostNameOutputParameters.Parser, new[]{ "Result" }, null, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
