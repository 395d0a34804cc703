/*
 * Builds the protobuf reflection descriptor for the GrpcReporterProto messages, enum and service
 * once per process, and exposes it through a read-only static property. The static constructor
 * turns an embedded base64 string into descriptor bytes. It passes them, together with the
 * descriptors of the files they depend on, to FileDescriptor.FromGeneratedCode, which pairs each
 * described message and enum with a CLR type, a parser and property names. Callers only read
 * Descriptor. Any error in decoding or linking is raised as a TypeInitializationException on the
 * first touch of the class, and every later touch fails the same way.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcReporterProto {
  /// <summary>
  /// A static class with no instance state. The private field below is written only inside the
  /// static constructor, so every reader shares one descriptor object for the life of the
  /// AppDomain.
  /// </summary>
  public static class GrpcReporterServiceReflection {
    #region Descriptor
    /// <summary>
    /// Returns the cached descriptor without building anything. The runtime finishes the static
    /// constructor before this getter can run, so a caller never sees the field unset. If the
    /// constructor threw, the getter is never reached and the type initialization exception is
    /// thrown instead.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // This is a plain field read with no lock. The runtime's one-time, thread-safe type
      // initialization already orders the single write before any read, so no extra
      // synchronization is needed.
      get { return descriptor; }
    }
    /// <summary>
    /// The backing field for Descriptor. It is assigned exactly once, at the end of the static
    /// constructor, and no other member of this class writes it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// C# runs this constructor at most once, on the first access to any static member, and blocks
    /// other threads until it finishes. Decoding must come first because FromGeneratedCode needs
    /// the finished byte array. The dependency descriptors named in that call are read from their
    /// own classes while this runs, so their static constructors complete before this file's
    /// descriptor is linked.
    /// </summary>
    static GrpcReporterServiceReflection() {
      // The string pieces are joined with nothing between them before decoding, so the split
      // points carry no meaning. Only the full concatenated text must be valid base64. A malformed
      // string makes Convert.FromBase64String throw a FormatException, which fails the whole type
      // initialization. The bytes must also stay in step with the CLR type list below: a message
      // or field described here has to appear in the same position there.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiJSZXBvcnRlci9HcnBjUmVwb3J0ZXJTZXJ2aWNlLnByb3RvEhFHcnBjUmVw",
            "b3J0ZXJQcm90bxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3RvGh9nb29n",
            "bGUvcHJvdG9idWYvdGltZXN0YW1wLnByb3RvGh5nb29nbGUvcHJvdG9idWYv",
            "d3JhcHBlcnMucHJvdG8aElZlZWFtT25lRW51bS5wcm90byKzAgoTT25lQWdl",
            "bnRDaGFuZ2VzRGF0YRJKCgdDaGFuZ2VzGAEgAygLMjkuR3JwY1JlcG9ydGVy",
            "UHJvdG8uT25lQWdlbnRDaGFuZ2VzRGF0YS5PbmVBZ2VudENoYW5nZUluZm8a",
            "zwEKEk9uZUFnZW50Q2hhbmdlSW5mbxJDCg9DaGFuZ2VPcGVyYXRpb24YASAB",
            "KA4yKi5HcnBjUmVwb3J0ZXJQcm90by5PbmVBZ2VudENoYW5nZU9wZXJhdGlv",
            "bhISCgpPbmVBZ2VudElkGAIgASgDEkgKE09uZUFnZW50U3VtbWFyeURhdGEY",
            "AyABKAsyJi5HcnBjUmVwb3J0ZXJQcm90by5PbmVBZ2VudFN1bW1hcnlEYXRh",
            "SACIAQFCFgoUX09uZUFnZW50U3VtbWFyeURhdGEioQYKE09uZUFnZW50U3Vt",
            "bWFyeURhdGESEAoIU2VydmVySWQYASABKAMSEgoKU2VydmVyTmFtZRgCIAEo",
            "CRJBChJTZXJ2ZXJTdW1tYXJ5U3RhdGUYAyABKA4yJS52ZWVhbS5vbmUucHJv",
            "dG8uT25lQWdlbnRTdW1tYXJ5U3RhdGUSQAoRQWdlbnRTdW1tYXJ5U3RhdGUY",
            "BCABKA4yJS52ZWVhbS5vbmUucHJvdG8uT25lQWdlbnRTdW1tYXJ5U3RhdGUS",
            "HQoVQWdlbnRTdGF0ZURlc2NyaXB0aW9uGAUgASgJEiUKHUFnZW50U3RhdGVE",
            "ZXRhaWxlZERlc2NyaXB0aW9uGAYgASgJEhoKDVJlbWVkeUVuYWJsZWQYByAB",
            "KAhIAIgBARIZCgxMb2dhbkVuYWJsZWQYCCABKAhIAYgBARIiChVMb2dhblNj",
            "aGVkdWxlVGltZXpvbmUYCSABKAlIAogBARIgChNMb2dhblNjaGVkdWxlT2Zm",
            "c2V0GAogASgFSAOIAQESHQoVTG9nYW5TdGF0ZURlc2NyaXB0aW9uGAsgASgJ",
            "EiIKGkxvZ2FuU3RhdGVIaXN0b3J5QXZhaWxhYmxlGAwgASgIEhEKBFBvcnQY",
            "DSABKAVIBIgBARIeChZJbnN0YWxsQWN0aW9uQXZhaWxhYmxlGA4gASgIEh0K",
            "FVJlbW92ZUFjdGlvbkF2YWlsYWJsZRgPIAEoCBIdChVSZXBhaXJBY3Rpb25B",
            "dmFpbGFibGUYECABKAgSHwoXU2V0dGluZ3NBY3Rpb25BdmFpbGFibGUYESAB",
            "KAgSIQoZU3RhcnRMb2dhbkFjdGlvbkF2YWlsYWJsZRgSIAEoCBIgChhTdG9w",
            "TG9nYW5BY3Rpb25BdmFpbGFibGUYEyABKAgSJAocU2NoZWR1bGVMb2dhbkFj",
            "dGlvbkF2YWlsYWJsZRgUIAEoCEIQCg5fUmVtZWR5RW5hYmxlZEIPCg1fTG9n",
            "YW5FbmFibGVkQhgKFl9Mb2dhblNjaGVkdWxlVGltZXpvbmVCFgoUX0xvZ2Fu",
            "U2NoZWR1bGVPZmZzZXRCBwoFX1BvcnQiPQoTR3JwY0xvZ2luQ3JlZGVudGlh",
            "bBIUCgxVc2VyTmFtZUZ1bGwYASABKAkSEAoIUGFzc3dvcmQYAiABKAki9QMK",
            "EUdycGNMb2dpbklkZW50aXR5EjIKDEZ1bGxVc2VyTmFtZRgBIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIrCgVMb2dpbhgCIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIsCgZEb21haW4YAyABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSKQoDU2lkGAQgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEhEKBFJvbGUYBSABKAVIAIgBARIc",
            "Cg9Jc0F1dGhlbnRpY2F0ZWQYBiABKAhIAYgBARIZCgxJc0F1dGhvcml6ZWQY",
            "ByABKAhIAogBARIzCg5SZXBvcnRlclVzZXJJZBgIIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5JbnQzMlZhbHVlEjkKE0F1dGhlbnRpY2F0aW9uRXJyb3IYCSAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSPAoXQXV0aGVudGlj",
            "YXRpb25FcnJvckNvZGUYCiABKAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJW",
            "YWx1ZUIHCgVfUm9sZUISChBfSXNBdXRoZW50aWNhdGVkQg8KDV9Jc0F1dGhv",
            "cml6ZWQihQEKFUdycGNDbGllbnRGaW5nZXJwcmludBI1Cg9DbGllbnRJcEFk",
            "ZHJlc3MYASABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSNQoP",
            "Q2xpZW50VXNlckFnZW50GAIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmlu",
            "Z1ZhbHVlIuMCChBHcnBjTG9naW5SZXF1ZXN0EkAKDUtub3duSWRlbnRpdHkY",
            "ASABKAsyJC5HcnBjUmVwb3J0ZXJQcm90by5HcnBjTG9naW5JZGVudGl0eUgA",
            "iAEBEkQKD0xvZ2luQ3JlZGVudGlhbBgCIAEoCzImLkdycGNSZXBvcnRlclBy",
            "b3RvLkdycGNMb2dpbkNyZWRlbnRpYWxIAYgBARINCgVGbGFncxgDIAEoBRIy",
            "CgxUb2tlblB1cnBvc2UYBCABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5n",
            "VmFsdWUSSAoRQ2xpZW50RmluZ2VycHJpbnQYBSABKAsyKC5HcnBjUmVwb3J0",
            "ZXJQcm90by5HcnBjQ2xpZW50RmluZ2VycHJpbnRIAogBAUIQCg5fS25vd25J",
            "ZGVudGl0eUISChBfTG9naW5DcmVkZW50aWFsQhQKEl9DbGllbnRGaW5nZXJw",
            "cmludCKhBAoYR3JwY1dlYkFwaVRpY2tldFJlc3BvbnNlEjYKCElkZW50aXR5",
            "GAEgASgLMiQuR3JwY1JlcG9ydGVyUHJvdG8uR3JwY0xvZ2luSWRlbnRpdHkS",
            "MQoLQWNjZXNzVG9rZW4YAiABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5n",
            "VmFsdWUSMgoMUmVmcmVzaFRva2VuGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlN0cmluZ1ZhbHVlEi8KCVRva2VuVHlwZRgEIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRIuCglFeHBpcmVzSW4YBSABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuSW50MzJWYWx1ZRIPCgdPcHRpb25zGAYgASgFEksKB0Nvb2tp",
            "ZXMYByADKAsyOi5HcnBjUmVwb3J0ZXJQcm90by5HcnBjV2ViQXBpVGlja2V0",
            "UmVzcG9uc2UuR3JwY0h0dHBDb29raWUapgEKDkdycGNIdHRwQ29va2llEgsK",
            "A0tleRgBIAEoCRINCgVWYWx1ZRgCIAEoCRIMCgRQYXRoGAMgASgJEjYKB0V4",
            "cGlyZXMYBCABKAsyJS5HcnBjUmVwb3J0ZXJQcm90by5HcnBjRGF0ZVRpbWVP",
            "ZmZzZXQSDgoGU2VjdXJlGAUgASgIEhAKCEh0dHBPbmx5GAYgASgIEhAKCFNh",
            "bWVTaXRlGAcgASgFIuIBCh1HcnBjUmVmcmVzaFdlYkFwaVRva2VuUmVxdWVz",
            "dBIUCgxSZWZyZXNoVG9rZW4YASABKAkSFAoMSXNTaGFyZWRMaW5rGAIgASgI",
            "EjUKD1Byb3RlY3Rpb25Ub2tlbhgDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5T",
            "dHJpbmdWYWx1ZRJIChFDbGllbnRGaW5nZXJwcmludBgEIAEoCzIoLkdycGNS",
            "ZXBvcnRlclByb3RvLkdycGNDbGllbnRGaW5nZXJwcmludEgAiAEBQhQKEl9D",
            "bGllbnRGaW5nZXJwcmludCItChNMaWNlbnNlVXNhZ2VSZXF1ZXN0EhYKDkxp",
            "Y2Vuc2VVc2FnZUlkGAEgASgFIsUBChNOb3RpZmljYXRpb25SZXF1ZXN0EgsK",
            "A0tleRgBIAEoCRIPCgdDYXB0aW9uGAIgASgJEhMKC0Rlc2NyaXB0aW9uGAMg",
            "ASgJEjEKDENyZWF0aW9uRGF0ZRgEIAEoCzIbLkdycGNSZXBvcnRlclByb3Rv",
            "LkRhdGVUaW1lEiQKHFJlcG9ydGVyTm90aWZpY2F0aW9uU2V2ZXJpdHkYBSAB",
            "KAUSFQoISG9zdE5hbWUYBiABKAlIAIgBAUILCglfSG9zdE5hbWUiKAoZTm90",
            "aWZpY2F0aW9uRGVsZXRlUmVxdWVzdBILCgNLZXkYASABKAkiQgoWVmJyQ3Jv",
            "c3NBcHBEYXRhUmVxdWVzdBITCgtWYnJFbnRpdHlJZBgBIAEoAxITCgtWYnJI",
            "b3N0TmFtZRgCIAEoCSJ6ChdWYnJDcm9zc0FwcERhdGFSZXNwb25zZRITCgtD",
            "cm9zc0FwcFVpZBgBIAEoCRIaChJDcm9zc0FwcEpzb25XZWJLZXkYAiABKAkS",
            "EgoKUmVzdEFwaVVybBgDIAEoCRIaChJSZXN0QXBpQ2VydGlmaWNhdGUYBCAB",
            "KAkiLwoYVmJyUmVtb3ZlQ3Jvc3NBcHBSZXF1ZXN0EhMKC1ZickVudGl0eUlk",
            "GAEgASgDIjUKCERhdGVUaW1lEikKBVZhbHVlGAEgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLlRpbWVzdGFtcCIzChJHcnBjRGF0ZVRpbWVPZmZzZXQSDQoFVGlj",
            "a3MYASABKAMSDgoGT2Zmc2V0GAIgASgDKj0KF09uZUFnZW50Q2hhbmdlT3Bl",
            "cmF0aW9uEgoKBkNSRUFURRAAEgoKBlVQREFURRABEgoKBlJFTU9WRRACMswI",
            "ChhHcnBjUmVwb3J0ZXJTZXJ2aWNlUHJvdG8SXwoLV2ViQXBpTG9naW4SIy5H",
            "cnBjUmVwb3J0ZXJQcm90by5HcnBjTG9naW5SZXF1ZXN0GisuR3JwY1JlcG9y",
            "dGVyUHJvdG8uR3JwY1dlYkFwaVRpY2tldFJlc3BvbnNlEnMKEldlYkFwaVRv",
            "a2VuUmVmcmVzaBIwLkdycGNSZXBvcnRlclByb3RvLkdycGNSZWZyZXNoV2Vi",
            "QXBpVG9rZW5SZXF1ZXN0GisuR3JwY1JlcG9ydGVyUHJvdG8uR3JwY1dlYkFw",
            "aVRpY2tldFJlc3BvbnNlEkQKElVwZGF0ZVNlcnZlcnNUYXNrcxIWLmdvb2ds",
            "ZS5wcm90b2J1Zi5FbXB0eRoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJXChVT",
            "dGFydExpY2Vuc2VVc2FnZVRhc2sSJi5HcnBjUmVwb3J0ZXJQcm90by5MaWNl",
            "bnNlVXNhZ2VSZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EnMKGkdl",
            "dFZickNyb3NzQXBwbGljYXRpb25EYXRhEikuR3JwY1JlcG9ydGVyUHJvdG8u",
            "VmJyQ3Jvc3NBcHBEYXRhUmVxdWVzdBoqLkdycGNSZXBvcnRlclByb3RvLlZi",
            "ckNyb3NzQXBwRGF0YVJlc3BvbnNlEmQKHVJlbW92ZVZickNyb3NzQXBwbGlj",
            "YXRpb25EYXRhEisuR3JwY1JlcG9ydGVyUHJvdG8uVmJyUmVtb3ZlQ3Jvc3NB",
            "cHBSZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5ElEKD1NldE5vdGlm",
            "aWNhdGlvbhImLkdycGNSZXBvcnRlclByb3RvLk5vdGlmaWNhdGlvblJlcXVl",
            "c3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSWgoSRGVsZXRlTm90aWZpY2F0",
            "aW9uEiwuR3JwY1JlcG9ydGVyUHJvdG8uTm90aWZpY2F0aW9uRGVsZXRlUmVx",
            "dWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJFChNSZWxvYWRBdWRpdFNl",
            "dHRpbmdzEhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5GhYuZ29vZ2xlLnByb3Rv",
            "YnVmLkVtcHR5EkYKFFJlbG9hZFN5c2xvZ1NldHRpbmdzEhYuZ29vZ2xlLnBy",
            "b3RvYnVmLkVtcHR5GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5ElUKE1B1c2hP",
            "bmVBZ2VudENoYW5nZXMSJi5HcnBjUmVwb3J0ZXJQcm90by5PbmVBZ2VudENo",
            "YW5nZXNEYXRhGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EksKGUluZm9ybUFi",
            "b3V0T25lQWdlbnRDaGFuZ2USFi5nb29nbGUucHJvdG9idWYuRW1wdHkaFi5n",
            "b29nbGUucHJvdG9idWYuRW1wdHliBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::MelneRio.Proto.MelneRioEnumReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::GrpcReporterProto.OneAgentChangeOperation), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.OneAgentChangesData), global::GrpcReporterProto.OneAgentChangesData.Parser, new[]{ "Changes" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.OneAgentChangesData.Types.OneAgentChangeInfo), global::GrpcReporterProto.OneAgentChangesData.Types.OneAgentChangeInfo.Parser, new[]{ "ChangeOperation", "OneAgentId", "OneAgentSummaryData" }, new[]{ "OneAgentSummaryData" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.OneAgentSummaryData), global::GrpcReporterProto.OneAgentSummaryData.Parser, new[]{ "ServerId", "ServerName", "ServerSummaryState", "AgentSummaryState", "AgentStateDescription", "AgentStateDetailedDescription", "RemedyEnabled", "LoganEnabled", "LoganScheduleTimezone", "LoganScheduleOffset", "LoganStateDescription", "LoganStateHistoryAvailable", "Port", "InstallActionAvailable", "RemoveActionAvailable", "RepairActionAvailable", "SettingsActionAvailable", "StartLoganActionAvailable", "StopLoganActionAvailable", "ScheduleLoganActionAvailable" }, new[]{ "RemedyEnabled", "LoganEnabled", "LoganScheduleTimezone", "LoganScheduleOffset", "Port" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.GrpcLoginCredential), global::GrpcReporterProto.GrpcLoginCredential.Parser, new[]{ "UserNameFull", "Password" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.GrpcLoginIdentity), global::GrpcReporterProto.GrpcLoginIdentity.Parser, new[]{ "FullUserName", "Login", "Domain", "Sid", "Role", "IsAuthenticated", "IsAuthorized", "ReporterUserId", "AuthenticationError", "AuthenticationErrorCode" }, new[]{ "Role", "IsAuthenticated", "IsAuthorized" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.GrpcClientFingerprint), global::GrpcReporterProto.GrpcClientFingerprint.Parser, new[]{ "ClientIpAddress", "ClientUserAgent" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.GrpcLoginRequest), global::GrpcReporterProto.GrpcLoginRequest.Parser, new[]{ "KnownIdentity", "LoginCredential", "Flags", "TokenPurpose", "ClientFingerprint" }, new[]{ "KnownIdentity", "LoginCredential", "ClientFingerprint" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.GrpcWebApiTicketResponse), global::GrpcReporterProto.GrpcWebApiTicketResponse.Parser, new[]{ "Identity", "AccessToken", "RefreshToken", "TokenType", "ExpiresIn", "Options", "Cookies" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.GrpcWebApiTicketResponse.Types.GrpcHttpCookie), global::GrpcReporterProto.GrpcWebApiTicketResponse.Types.GrpcHttpCookie.Parser, new[]{ "Key", "Value", "Path", "Expires", "Secure", "HttpOnly", "SameSite" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest), global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest.Parser, new[]{ "RefreshToken", "IsSharedLink", "ProtectionToken", "ClientFingerprint" }, new[]{ "ClientFingerprint" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.LicenseUsageRequest), global::GrpcReporterProto.LicenseUsageRequest.Parser, new[]{ "LicenseUsageId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.NotificationRequest), global::GrpcReporterProto.NotificationRequest.Parser, new[]{ "Key", "Caption", "Description", "CreationDate", "ReporterNotificationSeverity", "HostName" }, new[]{ "HostName" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.NotificationDeleteRequest), global::GrpcReporterProto.NotificationDeleteRequest.Parser, new[]{ "Key" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.VbrCrossAppDataRequest), global::GrpcReporterProto.VbrCrossAppDataRequest.Parser, new[]{ "VbrEntityId", "VbrHostName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.VbrCrossAppDataResponse), global::GrpcReporterProto.VbrCrossAppDataResponse.Parser, new[]{ "CrossAppUid", "CrossAppJsonWebKey", "RestApiUrl", "RestApiCertificate" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.VbrRemoveCrossAppRequest), global::GrpcReporterProto.VbrRemoveCrossAppRequest.Parser, new[]{ "VbrEntityId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.DateTime), global::GrpcReporterProto.DateTime.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcReporterProto.GrpcDateTimeOffset), global::GrpcReporterProto.GrpcDateTimeOffset.Parser, new[]{ "Ticks", "Offset" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
