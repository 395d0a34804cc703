/*
 * Builds the protobuf file descriptor for the ObjectRestorePoint message once per process and
 * exposes it through a read-only property. The static constructor decodes a Base64 serialized
 * descriptor and links it to the wrappers, timestamp and MainpelrinorReflection descriptors it
 * depends on. It then maps the message to its CLR class, parser and property names. Any access to
 * Descriptor runs that constructor first, so the field is set before a caller can read it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace pelrinor {

  /// <summary>Holder for reflection information of the object restore point messages.</summary>
  public static class ObjectRestorePointReflection {

    #region Descriptor
    /// <summary>File descriptor for the object restore point messages.</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime finishes the static constructor before this getter runs, so it never hands out
      // an unset field; if construction failed, the access throws TypeInitializationException
      // instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, so every caller shares this one descriptor
    /// instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once, under its type-initialization lock, so concurrent first accesses
    /// cannot build two descriptors.
    /// </summary>
    static ObjectRestorePointReflection() {
      // The chunks are joined back into one Base64 string and decoded into a serialized
      // FileDescriptorProto, which FromGeneratedCode parses below. The twenty property names
      // passed afterwards must match that message's fields in count and order. The four trailing
      // nulls state that the message has no oneofs, nested enums, extensions or nested messages.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpvYmplY3RfcmVzdG9yZV9wb2ludC5wcm90bxIQdmVlYW1pbnRlZ3JhdGlv",
            "bhoeZ29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJzLnByb3RvGhptYWludmVlYW1p",
            "bnRlZ3JhdGlvbi5wcm90bxofZ29vZ2xlL3Byb3RvYnVmL3RpbWVzdGFtcC5w",
            "cm90byKFBgoST2JqZWN0UmVzdG9yZVBvaW50EikKA2tleRgBIAEoCzIcLnZl",
            "ZWFtaW50ZWdyYXRpb24uRGVmYXVsdEtleRIZChFyZXN0b3JlX3BvaW50X3Vp",
            "ZBgCIAEoCRIZChFzb3VyY2Vfb2JqZWN0X3VpZBgDIAEoCRIxCgtvYmplY3Rf",
            "bmFtZRgEIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIVCg1h",
            "Z2VudF9saWNlbnNlGAUgASgREhEKCWFsZ29yaXRobRgGIAEoERI1ChFjcmVh",
            "dGlvbl90aW1lX3V0YxgHIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3Rh",
            "bXASDwoHaXNfdmFwcBgIIAEoCBI9ChdpZF90b19tYXRjaF9qb2Jfc2Vzc2lv",
            "bhgJIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIoCiBvcmln",
            "aW5hbF9vYmplY3RfcmVzdG9yZV9wb2ludF9pZBgKIAEoCRIoCiBpc19jb21w",
            "bGV0aW9uX3RpbWVfdXRjX3NwZWNpZmllZBgLIAEoCBI3ChNjb21wbGV0aW9u",
            "X3RpbWVfdXRjGAwgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIV",
            "Cg1vcmlnaW5hbF9zaXplGA0gASgSEiwKCHBsYXRmb3JtGA4gASgLMhoudmVl",
            "YW1pbnRlZ3JhdGlvbi5QbGF0Zm9ybRIXCg9wYXJlbnRfcG9pbnRfaWQYDyAB",
            "KAkSFQoNaXNfY29uc2lzdGVudBgQIAEoCBI3ChFyZXN0b3JlX3BvaW50X3Rh",
            "ZxgRIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRILCgN1c24Y",
            "EiABKBISMAoKc2VydmVyX3RhZxgTIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5T",
            "dHJpbmdWYWx1ZRIwCgpvYmplY3RfdGFnGBQgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlN0cmluZ1ZhbHVlMvoBCh1PYmplY3RSZXN0b3JlUG9pbnREYXRhQ29s",
            "bGVjdBJlChlHZXRPYmplY3RSZXN0b3JlUG9pbnRCeUlkEiIudmVlYW1pbnRl",
            "Z3JhdGlvbi5Db21tb25GaWx0ZXJCeUlkGiQudmVlYW1pbnRlZ3JhdGlvbi5P",
            "YmplY3RSZXN0b3JlUG9pbnQScgonR2V0T2JqZWN0UmVzdG9yZVBvaW50TGlz",
            "dEJ5Q3VzdG9tRmlsdGVyEh8udmVlYW1pbnRlZ3JhdGlvbi5HZW5lcmFsRmls",
            "dGVyGiQudmVlYW1pbnRlZ3JhdGlvbi5PYmplY3RSZXN0b3JlUG9pbnQwAUIT",
            "qgIQdmVlYW1pbnRlZ3JhdGlvbmIGcHJvdG8z"));
      // Dependencies must be listed in the order the serialized descriptor declares its imports
      // (wrappers, then MainpelrinorReflection, then timestamp); a mismatch makes building the
      // descriptor fail when the type is first touched.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::pelrinor.MainpelrinorReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::pelrinor.ObjectRestorePoint), global::pelrinor.ObjectRestorePoint.Parser, new[]{ "Key", "RestorePointUid", "SourceObjectUid", "ObjectName", "AgentLicense", "Algorithm", "CreationTimeUtc", "IsVapp", "IdToMatchJobSession", "OriginalObjectRestorePointId", "IsCompletionTimeUtcSpecified", "CompletionTimeUtc", "OriginalSize", "Platform", "ParentPointId", "IsConsistent", "RestorePointTag", "Usn", "ServerTag", "ObjectTag" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
