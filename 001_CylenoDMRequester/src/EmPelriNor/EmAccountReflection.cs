/*
 * Builds the protobuf file descriptor for em_account.proto once, when the class is first used. An
 * embedded base64 blob is decoded into serialized descriptor bytes and linked against the
 * descriptors it depends on. The Account message is tied to its CLR type, parser and property
 * names. Callers read the cached result through Descriptor and need no setup call.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace EmPelriNor {

  /// <summary>Holder for reflection information generated from em_account.proto</summary>
  public static class EmAccountReflection {
    #region Descriptor
    /// <summary>File descriptor for em_account.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // C# runs the static constructor before this getter is first reached, so the field is
      // already filled by then.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per app domain; if it throws, every later use of the type fails with
    /// TypeInitializationException.
    /// </summary>
    static EmAccountReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBlbV9hY2NvdW50LnByb3RvEhJFbVZlZWFtSW50ZWdyYXRpb24aHmdvb2ds",
            "ZS9wcm90b2J1Zi93cmFwcGVycy5wcm90bxodZW1fbWFpbnZlZWFtaW50ZWdy",
            "YXRpb24ucHJvdG8iygMKB0FjY291bnQSKwoDa2V5GAEgASgLMh4uRW1WZWVh",
            "bUludGVncmF0aW9uLkRlZmF1bHRLZXkSKgoEbmFtZRgCIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIUCgxhY2NvdW50X3R5cGUYAyABKBES",
            "KgoEcm9sZRgEIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIW",
            "Cg5jYW5fcmVzdG9yZV92bRgFIAEoCBIZChFjYW5fcmVzdG9yZV9maWxlcxgG",
            "IAEoCBIiChpjYW5fcmVzdG9yZV9leGNoYW5nZV9pdGVtcxgHIAEoCBIdChVj",
            "YW5fcmVzdG9yZV9zcWxfaXRlbXMYCCABKAgSIAoYY2FuX3Jlc3RvcmVfb3Jh",
            "Y2xlX2l0ZW1zGAkgASgIEhwKFGNhbl9yZXN0b3JlX3BnX2l0ZW1zGAogASgI",
            "EhEKCWhhc19zY29wZRgLIAEoCBIZChFmbHJfaW5fcGxhY2Vfb25seRgMIAEo",
            "CBJAChpmbHJfZXh0ZW50aW9uX3Jlc3RyaWN0aW9ucxgNIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZTLLAQoSQWNjb3VudERhdGFDb2xsZWN0",
            "ElMKDkdldEFjY291bnRCeUlkEiQuRW1WZWVhbUludGVncmF0aW9uLkNvbW1v",
            "bkZpbHRlckJ5SWQaGy5FbVZlZWFtSW50ZWdyYXRpb24uQWNjb3VudBJgChxH",
            "ZXRBY2NvdW50TGlzdEJ5Q3VzdG9tRmlsdGVyEiEuRW1WZWVhbUludGVncmF0",
            "aW9uLkdlbmVyYWxGaWx0ZXIaGy5FbVZlZWFtSW50ZWdyYXRpb24uQWNjb3Vu",
            "dDABQhWqAhJFbVZlZWFtSW50ZWdyYXRpb25iBnByb3RvMw=="));
      // The dependencies are read through their own Descriptor properties, which builds them
      // first. The property-name array maps each message field, in order, to an Account property,
      // 13 in all.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::EmPelriNor.EmMainpelrinorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::EmPelriNor.Account), global::EmPelriNor.Account.Parser, new[]{ "Key", "Name", "AccountType", "Role", "CanRestoreVm", "CanRestoreFiles", "CanRestoreExchangeItems", "CanRestoreSqlItems", "CanRestoreOracleItems", "CanRestorePgItems", "HasScope", "FlrInPlaceOnly", "FlrExtentionRestrictions" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
