#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MelneRio.Proto.Monitor {

  /// <summary>Holder for reflection information generated from Monitor/OneAgent.proto</summary>
  public static class OneAgentReflection {

    #region Descriptor
    /// <summary>File descriptor for Monitor/OneAgent.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built in the static constructor. The runtime runs that constructor
      // once, before the first access to any static member, so a caller never sees the field
      // unset. Concurrent first callers wait for that single initialization instead of racing it.
      // If building the descriptor throws, the type initializer fails, and every later read of
      // this property throws TypeInitializationException rather than returning null. A broken
      // descriptor therefore shows up at first use, not at process start.
      get { return descriptor; }
    }
    /// <summary>
    /// Backing store for Descriptor, written only by the static constructor below and exactly once.
    /// It is not marked readonly, so keeping that single write is what makes the value stable for
    /// every reader of the property.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per process, on first use of the class. The order matters: the bytes must be
    /// decoded before FromGeneratedCode can parse them. Reading MelneRioEnumReflection.Descriptor
    /// and TypesReflection.Descriptor in the argument list triggers those classes' own static
    /// constructors first, so both dependencies are complete before this descriptor is linked
    /// against them. Any failure here, such as malformed data or a dependency that does not line
    /// up, is rethrown to whoever first reads Descriptor.
    /// </summary>
    static OneAgentReflection() {
      // The chunks are joined in order into one base64 text and decoded into the serialized
      // descriptor bytes, which carry the file's messages, field numbers, field types and imports.
      // Splitting into many literals only keeps lines short; the content is the concatenation.
      // Inserting or dropping a single character in any chunk shifts every decoded byte after it,
      // so chunks must not be edited or reordered in isolation. Convert.FromBase64String throws
      // FormatException if the joined text is not valid base64, for example when its length is not
      // a multiple of four.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZNb25pdG9yL09uZUFnZW50LnByb3RvEhd2ZWVhbS5vbmUucHJvdG8ubW9u",
            "aXRvchoSVmVlYW1PbmVFbnVtLnByb3RvGhNNb25pdG9yL1R5cGVzLnByb3Rv",
            "IuMHCiRHZXRPbmVBZ2VudFN1bW1hcnlBZ2VudHNHcmlkUmVzcG9uc2USYQoG",
            "QWdlbnRzGAEgAygLMlEudmVlYW0ub25lLnByb3RvLm1vbml0b3IuR2V0T25l",
            "QWdlbnRTdW1tYXJ5QWdlbnRzR3JpZFJlc3BvbnNlLk9uZUFnZW50U3VtbWFy",
            "eURhdGEa1wYKE09uZUFnZW50U3VtbWFyeURhdGESEAoIU2VydmVySWQYASAB",
            "KAMSEgoKU2VydmVyTmFtZRgCIAEoCRIVCg1TZXJ2ZXJWZXJzaW9uGAMgASgJ",
            "EjkKC1NlcnZlclN0YXRlGAQgASgOMiQudmVlYW0ub25lLnByb3RvLk9uZUFn",
            "ZW50U2VydmVyU3RhdGUSQQoSU2VydmVyU3VtbWFyeVN0YXRlGAUgASgOMiUu",
            "dmVlYW0ub25lLnByb3RvLk9uZUFnZW50U3VtbWFyeVN0YXRlEkAKEUFnZW50",
            "U3VtbWFyeVN0YXRlGAYgASgOMiUudmVlYW0ub25lLnByb3RvLk9uZUFnZW50",
            "U3VtbWFyeVN0YXRlEh0KFUFnZW50U3RhdGVEZXNjcmlwdGlvbhgHIAEoCRIl",
            "Ch1BZ2VudFN0YXRlRGV0YWlsZWREZXNjcmlwdGlvbhgIIAEoCRIaCg1SZW1l",
            "ZHlFbmFibGVkGAkgASgISACIAQESGQoMTG9nYW5FbmFibGVkGAogASgISAGI",
            "AQESIgoVTG9nYW5TY2hlZHVsZVRpbWV6b25lGAsgASgJSAKIAQESIAoTTG9n",
            "YW5TY2hlZHVsZU9mZnNldBgMIAEoBUgDiAEBEh0KFUxvZ2FuU3RhdGVEZXNj",
            "cmlwdGlvbhgNIAEoCRIiChpMb2dhblN0YXRlSGlzdG9yeUF2YWlsYWJsZRgO",
            "IAEoCBIeChZJbnN0YWxsQWN0aW9uQXZhaWxhYmxlGA8gASgIEh0KFVJlbW92",
            "ZUFjdGlvbkF2YWlsYWJsZRgQIAEoCBIdChVSZXBhaXJBY3Rpb25BdmFpbGFi",
            "bGUYESABKAgSHwoXU2V0dGluZ3NBY3Rpb25BdmFpbGFibGUYEiABKAgSIQoZ",
            "U3RhcnRMb2dhbkFjdGlvbkF2YWlsYWJsZRgTIAEoCBIgChhTdG9wTG9nYW5B",
            "Y3Rpb25BdmFpbGFibGUYFCABKAgSJAocU2NoZWR1bGVMb2dhbkFjdGlvbkF2",
            "YWlsYWJsZRgVIAEoCEIQCg5fUmVtZWR5RW5hYmxlZEIPCg1fTG9nYW5FbmFi",
            "bGVkQhgKFl9Mb2dhblNjaGVkdWxlVGltZXpvbmVCFgoUX0xvZ2FuU2NoZWR1",
            "bGVPZmZzZXQi9AIKKUdldE9uZUFnZW50U3VtbWFyeU1hc3RlckFnZW50RGF0",
            "YVJlc3BvbnNlEhQKDEFnZW50VmVyc2lvbhgBIAEoCRIZChFTaWduYXR1cmVz",
            "VmVyc2lvbhgCIAEoCRJLChtTaWduYXR1cmVzTGFzdFVwZGF0ZVRpbWVVdGMY",
            "AyABKAsyIS52ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5EYXRlVGltZUgAiAEB",
            "ElcKGVNpZ25hdHVyZXNMYXN0VXBkYXRlU3RhdGUYBCABKA4yNC52ZWVhbS5v",
            "bmUucHJvdG8uT25lQWdlbnRNYXN0ZXJTaWduYXR1cmVzVXBkYXRlU3RhdGUS",
            "JwofVXBkYXRlU2lnbmF0dXJlc0FjdGlvbkF2YWlsYWJsZRgFIAEoCBInCh9J",
            "bXBvcnRTaWduYXR1cmVzQWN0aW9uQXZhaWxhYmxlGAYgASgIQh4KHF9TaWdu",
            "YXR1cmVzTGFzdFVwZGF0ZVRpbWVVdGMi4AIKJEdldE9uZUFnZW50TG9nYW5T",
            "dGF0ZUhpc3RvcnlSZXNwb25zZRJqCgVJdGVtcxgBIAMoCzJbLnZlZWFtLm9u",
            "ZS5wcm90by5tb25pdG9yLkdldE9uZUFnZW50TG9nYW5TdGF0ZUhpc3RvcnlS",
            "ZXNwb25zZS5PbmVBZ2VudExvZ2FuU3RhdGVIaXN0b3J5SXRlbRrLAQodT25l",
            "QWdlbnRMb2dhblN0YXRlSGlzdG9yeUl0ZW0SEwoLRGVzY3JpcHRpb24YASAB",
            "KAkSMgoFU3RhdGUYAiABKA4yIy52ZWVhbS5vbmUucHJvdG8uT25lQWdlbnRM",
            "b2dhblN0YXRlEjcKDFN0YXJ0VGltZVV0YxgDIAEoCzIhLnZlZWFtLm9uZS5w",
            "cm90by5tb25pdG9yLkRhdGVUaW1lEhgKC0R1cmF0aW9uU2VjGAQgASgFSACI",
            "AQFCDgoMX0R1cmF0aW9uU2VjIsIBChZPbmVBZ2VudEluc3RhbGxSZXF1ZXN0",
            "Ei8KBkhvc3RJZBgBIAEoCzIfLnZlZWFtLm9uZS5wcm90by5tb25pdG9yLkhv",
            "c3RJZBIjChtBZ2VudERlcGxveW1lbnRDcmVkZW50aWFsSWQYAiABKAMSJQoY",
            "QWdlbnRTZXJ2aWNlQ3JlZGVudGlhbElkGAMgASgDSACIAQESDgoGUmVwYWly",
            "GAQgASgIQhsKGV9BZ2VudFNlcnZpY2VDcmVkZW50aWFsSWQilgEKFE9uZUFn",
            "ZW50SW5zdGFsbEVycm9yEigKBENvZGUYASABKA4yGi52ZWVhbS5vbmUucHJv",
            "dG8uRXJyb3JDb2RlEhMKC0Rlc2NyaXB0aW9uGAIgASgJEj8KFVVudHJ1c3Rl",
            "ZENlcnRpZmljYXRlcxgDIAMoCzIgLnZlZWFtLm9uZS5wcm90by5tb25pdG9y",
            "LlNzbENlcnQiZgoXT25lQWdlbnRJbnN0YWxsUmVzcG9uc2USQQoFRXJyb3IY",
            "ASABKAsyLS52ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5PbmVBZ2VudEluc3Rh",
            "bGxFcnJvckgAiAEBQggKBl9FcnJvciI0Ch9VcGRhdGVPbmVBZ2VudFNpZ25h",
            "dHVyZXNSZXF1ZXN0EhEKCVVwZGF0ZVVybBgCIAEoCSItCh1JbXBvcnRPbmVB",
            "Z2VudFNpZ25hdHVyZXNDaHVuaxIMCgREYXRhGAEgASgMIoYBChlDb25maWd1",
            "cmVPbmVBZ2VudHNSZXF1ZXN0Eg8KB0hvc3RJZHMYASADKAMSGQoMTG9nYW5F",
            "bmFibGVkGAIgASgISACIAQESGgoNUmVtZWR5RW5hYmxlZBgDIAEoCEgBiAEB",
            "Qg8KDV9Mb2dhbkVuYWJsZWRCEAoOX1JlbWVkeUVuYWJsZWQizwEKJkNvbmZp",
            "Z3VyZU9uZUFnZW50c0xvZ2FuU2NoZWR1bGVSZXF1ZXN0Eg8KB0hvc3RJZHMY",
            "ASADKAMSHAoUTG9nYW5TY2hlZHVsZUVuYWJsZWQYAiABKAgSIgoVTG9nYW5T",
            "Y2hlZHVsZVRpbWV6b25lGAMgASgJSACIAQESIAoTTG9nYW5TY2hlZHVsZU9m",
            "ZnNldBgEIAEoBUgBiAEBQhgKFl9Mb2dhblNjaGVkdWxlVGltZXpvbmVCFgoU",
            "X0xvZ2FuU2NoZWR1bGVPZmZzZXQiVgoiQ2hlY2tPbmVBZ2VudFBhY2thZ2VV",
            "cGRhdGVzUmVxdWVzdBIwCglQYWNrYWdlSWQYASABKAsyHS52ZWVhbS5vbmUu",
            "cHJvdG8ubW9uaXRvci5HdWlkIk8KI0NoZWNrT25lQWdlbnRQYWNrYWdlVXBk",
            "YXRlc1Jlc3BvbnNlEhIKCkhhc1VwZGF0ZXMYASABKAgSFAoMRG93bmxvYWRM",
            "aW5rGAIgASgJIjgKI0dldE9uZUFnZW50c1N0YXR1c2VzT3ZlcnZpZXdSZXF1",
            "ZXN0EhEKCVNlcnZlcklkcxgBIAMoAyKBAgokR2V0T25lQWdlbnRzU3RhdHVz",
            "ZXNPdmVydmlld1Jlc3BvbnNlEmgKBUl0ZW1zGAEgAygLMlkudmVlYW0ub25l",
            "LnByb3RvLm1vbml0b3IuR2V0T25lQWdlbnRzU3RhdHVzZXNPdmVydmlld1Jl",
            "c3BvbnNlLk9uZUFnZW50c1N0YXR1c092ZXJ2aWV3SXRlbRpvChtPbmVBZ2Vu",
            "dHNTdGF0dXNPdmVydmlld0l0ZW0SOwoMU3VtbWFyeVN0YXRlGAEgASgOMiUu",
            "dmVlYW0ub25lLnByb3RvLk9uZUFnZW50U3VtbWFyeVN0YXRlEhMKC0FnZW50",
            "c0NvdW50GAIgASgFIvUBCi9HZXRUb3BPbmVBZ2VudFNpZ25hdHVyZXNCeUFs",
            "YXJtc092ZXJ2aWV3UmVxdWVzdBIRCglTZXJ2ZXJJZHMYASADKAMSFQoNTGlu",
            "ZXNNYXhDb3VudBgCIAEoBRI8CgxTdGFydFRpbWVVdGMYAyABKAsyIS52ZWVh",
            "bS5vbmUucHJvdG8ubW9uaXRvci5EYXRlVGltZUgAiAEBEjoKCkVuZFRpbWVV",
            "dGMYBCABKAsyIS52ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5EYXRlVGltZUgB",
            "iAEBQg8KDV9TdGFydFRpbWVVdGNCDQoLX0VuZFRpbWVVdGMikAIKMEdldFRv",
            "cE9uZUFnZW50U2lnbmF0dXJlc0J5QWxhcm1zT3ZlcnZpZXdSZXNwb25zZRKC",
            "AQoFSXRlbXMYASADKAsycy52ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5HZXRU",
            "b3BPbmVBZ2VudFNpZ25hdHVyZXNCeUFsYXJtc092ZXJ2aWV3UmVzcG9uc2Uu",
            "VG9wT25lQWdlbnRTaWduYXR1cmVzQnlBbGFybXNPdmVydmlld0l0ZW0aVwop",
            "VG9wT25lQWdlbnRTaWduYXR1cmVzQnlBbGFybXNPdmVydmlld0l0ZW0SFQoN",
            "U2lnbmF0dXJlTmFtZRgBIAEoCRITCgtBbGFybXNDb3VudBgCIAEoBSJYCixH",
            "ZXRUb3BPbmVBZ2VudFNlcnZlcnNCeUFsYXJtc092ZXJ2aWV3UmVxdWVzdBIR",
            "CglTZXJ2ZXJJZHMYASADKAMSFQoNTGluZXNNYXhDb3VudBgCIAEoBSLqAgot",
            "R2V0VG9wT25lQWdlbnRTZXJ2ZXJzQnlBbGFybXNPdmVydmlld1Jlc3BvbnNl",
            "EnwKBUl0ZW1zGAEgAygLMm0udmVlYW0ub25lLnByb3RvLm1vbml0b3IuR2V0",
            "VG9wT25lQWdlbnRTZXJ2ZXJzQnlBbGFybXNPdmVydmlld1Jlc3BvbnNlLlRv",
            "cE9uZUFnZW50U2VydmVyc0J5QWxhcm1zT3ZlcnZpZXdJdGVtGroBCiZUb3BP",
            "bmVBZ2VudFNlcnZlcnNCeUFsYXJtc092ZXJ2aWV3SXRlbRIQCghTZXJ2ZXJJ",
            "ZBgBIAEoAxISCgpTZXJ2ZXJOYW1lGAIgASgJEhMKC0FsYXJtc0NvdW50GAMg",
            "ASgFEkAKEExhc3RMb2dhblRpbWVVdGMYBCABKAsyIS52ZWVhbS5vbmUucHJv",
            "dG8ubW9uaXRvci5EYXRlVGltZUgAiAEBQhMKEV9MYXN0TG9nYW5UaW1lVXRj",
            "IqQBCiZHZXRPbmVBZ2VudEFsYXJtc0J5RGF0ZU92ZXJ2aWV3UmVxdWVzdBIR",
            "CglTZXJ2ZXJJZHMYASADKAMSOwoQUGVyaW9kRW5kVGltZVV0YxgCIAEoCzIh",
            "LnZlZWFtLm9uZS5wcm90by5tb25pdG9yLkRhdGVUaW1lEhIKClBlcmlvZERh",
            "eXMYAyABKAUSFgoOU3VicGVyaW9kSG91cnMYBCABKAUilgIKJ0dldE9uZUFn",
            "ZW50QWxhcm1zQnlEYXRlT3ZlcnZpZXdSZXNwb25zZRJwCgVJdGVtcxgBIAMo",
            "CzJhLnZlZWFtLm9uZS5wcm90by5tb25pdG9yLkdldE9uZUFnZW50QWxhcm1z",
            "QnlEYXRlT3ZlcnZpZXdSZXNwb25zZS5PbmVBZ2VudEFsYXJtc0J5RGF0ZU92",
            "ZXJ2aWV3SXRlbRp5CiBPbmVBZ2VudEFsYXJtc0J5RGF0ZU92ZXJ2aWV3SXRl",
            "bRJAChVTdWJwZXJpb2RTdGFydFRpbWVVdGMYASABKAsyIS52ZWVhbS5vbmUu",
            "cHJvdG8ubW9uaXRvci5EYXRlVGltZRITCgtBbGFybXNDb3VudBgCIAEoBSKL",
            "AQoWR2V0U2V0dXBQYWNrYWdlUmVxdWVzdBI5CgtQYWNrYWdlVHlwZRgBIAEo",
            "DjIkLnZlZWFtLm9uZS5wcm90by5PbmVBZ2VudFBhY2thZ2VUeXBlEh8KElRv",
            "a2VuTGlmZXRpbWVIb3VycxgCIAEoBUgAiAEBQhUKE19Ub2tlbkxpZmV0aW1l",
            "SG91cnMiOQoXR2V0U2V0dXBQYWNrYWdlUmVzcG9uc2USDAoERGF0YRgBIAEo",
            "DBIQCghGaWxlTmFtZRgCIAEoCSKKAQoWR2V0T25lQWdlbnRMb2dzUmVxdWVz",
            "dBIRCglTZXJ2ZXJJZHMYASADKAMSOAoIRnJvbURhdGUYAiABKAsyIS52ZWVh",
            "bS5vbmUucHJvdG8ubW9uaXRvci5EYXRlVGltZUgAiAEBEhYKDkF0dGFjaERh",
            "dGFiYXNlGAMgASgIQgsKCV9Gcm9tRGF0ZSI5ChdHZXRPbmVBZ2VudExvZ3NS",
            "ZXNwb25zZRIMCgREYXRhGAEgASgMEhAKCEZpbGVOYW1lGAIgASgJIlMKIUdl",
            "dE9uZUFnZW50VGFza1Nlc3Npb25Mb2dzUmVxdWVzdBIuCgdBZ2VudElkGAEg",
            "ASgLMh0udmVlYW0ub25lLnByb3RvLm1vbml0b3IuR3VpZCJIChZPbmVBZ2Vu",
            "dEFwcHJvdmVSZXF1ZXN0Ei4KB0FnZW50SWQYASABKAsyHS52ZWVhbS5vbmUu",
            "cHJvdG8ubW9uaXRvci5HdWlkIuoBCiJHZXRPbmVBZ2VudFRhc2tTZXNzaW9u",
            "TG9nc1Jlc3BvbnNlEmEKBUl0ZW1zGAEgAygLMlIudmVlYW0ub25lLnByb3Rv",
            "Lm1vbml0b3IuR2V0T25lQWdlbnRUYXNrU2Vzc2lvbkxvZ3NSZXNwb25zZS5P",
            "bmVBZ2VudFRhc2tTZXNzaW9uTG9nGmEKFk9uZUFnZW50VGFza1Nlc3Npb25M",
            "b2cSNgoLTG9nRGF0ZVRpbWUYASABKAsyIS52ZWVhbS5vbmUucHJvdG8ubW9u",
            "aXRvci5EYXRlVGltZRIPCgdEZXRhaWxzGAIgASgJQhqqAhdWZWVhbS5PbmUu",
            "UHJvdG8uTW9uaXRvcmIGcHJvdG8z"));
      // FromGeneratedCode parses the bytes, resolves their imports against the dependency array,
      // and attaches the CLR info tree. The tree is positional. The file-level entry has no enums
      // and no extensions (the two nulls) and 27 message entries, which must follow the
      // descriptor's message order; that is why OneAgentApproveRequest sits between the two
      // task-session-log entries. In each entry, the first name array maps fields in order to
      // properties, and the second lists optional fields with presence. Example:
      // OneAgentSummaryData, nested under GetOneAgentSummaryAgentsGridResponse.Types, has 21
      // property names, four of them tracked for presence, RemedyEnabled through
      // LoganScheduleOffset.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::MelneRio.Proto.MelneRioEnumReflection.Descriptor, global::MelneRio.Proto.Monitor.TypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentSummaryAgentsGridResponse), global::MelneRio.Proto.Monitor.GetOneAgentSummaryAgentsGridResponse.Parser, new[]{ "Agents" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentSummaryAgentsGridResponse.Types.OneAgentSummaryData), global::MelneRio.Proto.Monitor.GetOneAgentSummaryAgentsGridResponse.Types.OneAgentSummaryData.Parser, new[]{ "ServerId", "ServerName", "ServerVersion", "ServerState", "ServerSummaryState", "AgentSummaryState", "AgentStateDescription", "AgentStateDetailedDescription", "RemedyEnabled", "LoganEnabled", "LoganScheduleTimezone", "LoganScheduleOffset", "LoganStateDescription", "LoganStateHistoryAvailable", "InstallActionAvailable", "RemoveActionAvailable", "RepairActionAvailable", "SettingsActionAvailable", "StartLoganActionAvailable", "StopLoganActionAvailable", "ScheduleLoganActionAvailable" }, new[]{ "RemedyEnabled", "LoganEnabled", "LoganScheduleTimezone", "LoganScheduleOffset" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentSummaryMasterAgentDataResponse), global::MelneRio.Proto.Monitor.GetOneAgentSummaryMasterAgentDataResponse.Parser, new[]{ "AgentVersion", "SignaturesVersion", "SignaturesLastUpdateTimeUtc", "SignaturesLastUpdateState", "UpdateSignaturesActionAvailable", "ImportSignaturesActionAvailable" }, new[]{ "SignaturesLastUpdateTimeUtc" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentLoganStateHistoryResponse), global::MelneRio.Proto.Monitor.GetOneAgentLoganStateHistoryResponse.Parser, new[]{ "Items" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentLoganStateHistoryResponse.Types.OneAgentLoganStateHistoryItem), global::MelneRio.Proto.Monitor.GetOneAgentLoganStateHistoryResponse.Types.OneAgentLoganStateHistoryItem.Parser, new[]{ "Description", "State", "StartTimeUtc", "DurationSec" }, new[]{ "DurationSec" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.OneAgentInstallRequest), global::MelneRio.Proto.Monitor.OneAgentInstallRequest.Parser, new[]{ "HostId", "AgentDeploymentCredentialId", "AgentServiceCredentialId", "Repair" }, new[]{ "AgentServiceCredentialId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.OneAgentInstallError), global::MelneRio.Proto.Monitor.OneAgentInstallError.Parser, new[]{ "Code", "Description", "UntrustedCertificates" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.OneAgentInstallResponse), global::MelneRio.Proto.Monitor.OneAgentInstallResponse.Parser, new[]{ "Error" }, new[]{ "Error" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.UpdateOneAgentSignaturesRequest), global::MelneRio.Proto.Monitor.UpdateOneAgentSignaturesRequest.Parser, new[]{ "UpdateUrl" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.ImportOneAgentSignaturesChunk), global::MelneRio.Proto.Monitor.ImportOneAgentSignaturesChunk.Parser, new[]{ "Data" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.ConfigureOneAgentsRequest), global::MelneRio.Proto.Monitor.ConfigureOneAgentsRequest.Parser, new[]{ "HostIds", "LoganEnabled", "RemedyEnabled" }, new[]{ "LoganEnabled", "RemedyEnabled" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.ConfigureOneAgentsLoganScheduleRequest), global::MelneRio.Proto.Monitor.ConfigureOneAgentsLoganScheduleRequest.Parser, new[]{ "HostIds", "LoganScheduleEnabled", "LoganScheduleTimezone", "LoganScheduleOffset" }, new[]{ "LoganScheduleTimezone", "LoganScheduleOffset" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.CheckOneAgentPackageUpdatesRequest), global::MelneRio.Proto.Monitor.CheckOneAgentPackageUpdatesRequest.Parser, new[]{ "PackageId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.CheckOneAgentPackageUpdatesResponse), global::MelneRio.Proto.Monitor.CheckOneAgentPackageUpdatesResponse.Parser, new[]{ "HasUpdates", "DownloadLink" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentsStatusesOverviewRequest), global::MelneRio.Proto.Monitor.GetOneAgentsStatusesOverviewRequest.Parser, new[]{ "ServerIds" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentsStatusesOverviewResponse), global::MelneRio.Proto.Monitor.GetOneAgentsStatusesOverviewResponse.Parser, new[]{ "Items" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentsStatusesOverviewResponse.Types.OneAgentsStatusOverviewItem), global::MelneRio.Proto.Monitor.GetOneAgentsStatusesOverviewResponse.Types.OneAgentsStatusOverviewItem.Parser, new[]{ "SummaryState", "AgentsCount" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewRequest), global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewRequest.Parser, new[]{ "ServerIds", "LinesMaxCount", "StartTimeUtc", "EndTimeUtc" }, new[]{ "StartTimeUtc", "EndTimeUtc" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse), global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse.Parser, new[]{ "Items" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse.Types.TopOneAgentSignaturesByAlarmsOverviewItem), global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse.Types.TopOneAgentSignaturesByAlarmsOverviewItem.Parser, new[]{ "SignatureName", "AlarmsCount" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetTopOneAgentServersByAlarmsOverviewRequest), global::MelneRio.Proto.Monitor.GetTopOneAgentServersByAlarmsOverviewRequest.Parser, new[]{ "ServerIds", "LinesMaxCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetTopOneAgentServersByAlarmsOverviewResponse), global::MelneRio.Proto.Monitor.GetTopOneAgentServersByAlarmsOverviewResponse.Parser, new[]{ "Items" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetTopOneAgentServersByAlarmsOverviewResponse.Types.TopOneAgentServersByAlarmsOverviewItem), global::MelneRio.Proto.Monitor.GetTopOneAgentServersByAlarmsOverviewResponse.Types.TopOneAgentServersByAlarmsOverviewItem.Parser, new[]{ "ServerId", "ServerName", "AlarmsCount", "LastLoganTimeUtc" }, new[]{ "LastLoganTimeUtc" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentAlarmsByDateOverviewRequest), global::MelneRio.Proto.Monitor.GetOneAgentAlarmsByDateOverviewRequest.Parser, new[]{ "ServerIds", "PeriodEndTimeUtc", "PeriodDays", "SubperiodHours" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentAlarmsByDateOverviewResponse), global::MelneRio.Proto.Monitor.GetOneAgentAlarmsByDateOverviewResponse.Parser, new[]{ "Items" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentAlarmsByDateOverviewResponse.Types.OneAgentAlarmsByDateOverviewItem), global::MelneRio.Proto.Monitor.GetOneAgentAlarmsByDateOverviewResponse.Types.OneAgentAlarmsByDateOverviewItem.Parser, new[]{ "SubperiodStartTimeUtc", "AlarmsCount" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetSetupPackageRequest), global::MelneRio.Proto.Monitor.GetSetupPackageRequest.Parser, new[]{ "PackageType", "TokenLifetimeHours" }, new[]{ "TokenLifetimeHours" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetSetupPackageResponse), global::MelneRio.Proto.Monitor.GetSetupPackageResponse.Parser, new[]{ "Data", "FileName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentLogsRequest), global::MelneRio.Proto.Monitor.GetOneAgentLogsRequest.Parser, new[]{ "ServerIds", "FromDate", "AttachDatabase" }, new[]{ "FromDate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentLogsResponse), global::MelneRio.Proto.Monitor.GetOneAgentLogsResponse.Parser, new[]{ "Data", "FileName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentTaskSessionLogsRequest), global::MelneRio.Proto.Monitor.GetOneAgentTaskSessionLogsRequest.Parser, new[]{ "AgentId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.OneAgentApproveRequest), global::MelneRio.Proto.Monitor.OneAgentApproveRequest.Parser, new[]{ "AgentId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentTaskSessionLogsResponse), global::MelneRio.Proto.Monitor.GetOneAgentTaskSessionLogsResponse.Parser, new[]{ "Items" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetOneAgentTaskSessionLogsResponse.Types.OneAgentTaskSessionLog), global::MelneRio.Proto.Monitor.GetOneAgentTaskSessionLogsResponse.Types.OneAgentTaskSessionLog.Parser, new[]{ "LogDateTime", "Details" }, null, null, null, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
