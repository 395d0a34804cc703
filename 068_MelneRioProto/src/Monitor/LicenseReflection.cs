/*
 * Builds the protobuf file descriptor for the monitor licensing messages once per process and
 * exposes it for reflection over those message types. The static constructor decodes an embedded
 * serialized descriptor from base64. It links the result to two dependency descriptors,
 * MelneRioEnumReflection and TypesReflection, and registers the CLR type, parser and property
 * names of every message, nested messages included. Because the dependency descriptors are read
 * while the descriptor is being built, their classes are initialized before this one finishes.
 * After the static constructor, the descriptor field is only read, so every caller shares one
 * instance.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MelneRio.Proto.Monitor {

  /// <summary>Holder for reflection information generated from Monitor/License.proto</summary>
  public static class LicenseReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only inside the static constructor below. The runtime runs that constructor once,
    /// under its own lock, before any member of this class is first used, so readers going through
    /// Descriptor see the finished descriptor rather than null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Public entry point to the descriptor. The first read triggers the static constructor. If
    /// decoding or building fails there, the runtime wraps the exception in a
    /// TypeInitializationException, and every later access to this class throws again for the rest
    /// of the process, so a bad descriptor makes the whole class unusable rather than returning
    /// partial data.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the stored reference directly, so repeated calls yield the same FileDescriptor
      // object, and identity comparisons between descriptors obtained here hold.
      get { return descriptor; }
    }
    /// <summary>
    /// Runs in two steps whose order matters: first the embedded text becomes bytes, then those
    /// bytes and the dependency descriptors are passed to FromGeneratedCode. Building cannot start
    /// before the bytes exist. Reading the two dependency Descriptor properties inside the call
    /// also forces those classes to initialize first, so cross-file type references can be
    /// resolved.
    /// </summary>
    static LicenseReflection() {
      // The base64 text is split into many literal chunks that string.Concat joins before
      // decoding; only the joined text matters, so a chunk boundary can fall anywhere, even inside
      // a name. Convert.FromBase64String throws FormatException if the joined text has an invalid
      // character or a length that is not valid base64, which then surfaces as the type
      // initialization failure described above.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVNb25pdG9yL0xpY2Vuc2UucHJvdG8SF3ZlZWFtLm9uZS5wcm90by5tb25p",
            "dG9yGhJWZWVhbU9uZUVudW0ucHJvdG8aE01vbml0b3IvVHlwZXMucHJvdG8i",
            "QQoPTGljZW5zZVNldHRpbmdzEhkKEUF1dG9VcGRhdGVFbmFibGVkGAEgASgI",
            "EhMKC01hbmFnZWRNb2RlGAIgASgIIigKFUxpY2Vuc2VJbnN0YWxsUmVxdWVz",
            "dBIPCgdMaWNlbnNlGAEgASgMIucCChNMaWNlbnNlSW5mb1Jlc3BvbnNlEjkK",
            "C0xpY2Vuc2VUeXBlGAEgASgOMiQudmVlYW0ub25lLnByb3RvLlZlZWFtT25l",
            "TGljZW5zZVR5cGUSOQoORXhwaXJhdGlvbkRhdGUYAiABKAsyIS52ZWVhbS5v",
            "bmUucHJvdG8ubW9uaXRvci5EYXRlVGltZRJAChVTdXBwb3J0RXhwaXJhdGlv",
            "bkRhdGUYAyABKAsyIS52ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5EYXRlVGlt",
            "ZRIRCglJbnN0YW5jZXMYBCABKAUSDwoHU29ja2V0cxgFIAEoBRIPCgdQYWNr",
            "YWdlGAYgASgJEg8KB0NvbXBhbnkYByABKAkSDQoFRW1haWwYCCABKAkSEQoJ",
            "U3VwcG9ydElkGAkgASgJEjAKCUxpY2Vuc2VJZBgKIAEoCzIdLnZlZWFtLm9u",
            "ZS5wcm90by5tb25pdG9yLkd1aWQiWgocTGljZW5zZVVwZGF0ZVNldHRpbmdz",
            "UmVxdWVzdBI6CghTZXR0aW5ncxgBIAEoCzIoLnZlZWFtLm9uZS5wcm90by5t",
            "b25pdG9yLkxpY2Vuc2VTZXR0aW5ncyLCAQoiTGljZW5zZUN1cnJlbnRVc2Fn",
            "ZURldGFpbHNXb3JrbG9hZBIUCgxXb3JrbG9hZFR5cGUYASABKAkSEwoLVXNl",
            "ZE9iamVjdHMYAiABKAUSFwoKTmV3T2JqZWN0cxgDIAEoBUgAiAEBEhEKCVVz",
            "ZWRVbml0cxgEIAEoAhIVCghOZXdVbml0cxgFIAEoAkgBiAEBEhIKCk11bHRp",
            "cGxpZXIYBiABKAVCDQoLX05ld09iamVjdHNCCwoJX05ld1VuaXRzIocBCiJM",
            "aWNlbnNlQ3VycmVudFVzYWdlRGV0YWlsc1Jlc3BvbnNlEhEKCVVuaXRzVHlw",
            "ZRgBIAEoCRJOCglXb3JrbG9hZHMYAiADKAsyOy52ZWVhbS5vbmUucHJvdG8u",
            "bW9uaXRvci5MaWNlbnNlQ3VycmVudFVzYWdlRGV0YWlsc1dvcmtsb2FkImEK",
            "F0xpY2Vuc2VDdXJyZW50VXNhZ2VVbml0EhMKC0xpY2Vuc2VVbml0GAEgASgJ",
            "EgwKBFVzZWQYAiABKAUSEQoJQXZhaWxhYmxlGAMgASgFEhAKCExpY2Vuc2Vk",
            "GAQgASgFIl4KG0xpY2Vuc2VDdXJyZW50VXNhZ2VSZXNwb25zZRI/CgVVbml0",
            "cxgBIAMoCzIwLnZlZWFtLm9uZS5wcm90by5tb25pdG9yLkxpY2Vuc2VDdXJy",
            "ZW50VXNhZ2VVbml0IvABChpMaWNlbnNlVXNhZ2VSZXBvcnRXb3JrbG9hZBIU",
            "CgxXb3JrbG9hZFR5cGUYASABKAkSEwoLVXNlZE9iamVjdHMYAiABKAUSEgoK",
            "TmV3T2JqZWN0cxgDIAEoBRIRCglVc2VkVW5pdHMYBCABKAUSEAoITmV3VW5p",
            "dHMYBSABKAUSEgoKTXVsdGlwbGllchgGIAEoBRIbCg5SZW1vdmVkT2JqZWN0",
            "cxgHIAEoBUgAiAEBEhkKDFJlbW92ZWRVbml0cxgIIAEoBUgBiAEBQhEKD19S",
            "ZW1vdmVkT2JqZWN0c0IPCg1fUmVtb3ZlZFVuaXRzIvcCChpMaWNlbnNlVXNh",
            "Z2VSZXBvcnRSZXNwb25zZRIQCghSZXBvcnRJZBgBIAEoBRI5CgZTdGF0dXMY",
            "AiABKA4yKS52ZWVhbS5vbmUucHJvdG8uTGljZW5zZVVzYWdlUmVwb3J0U3Rh",
            "dHVzEi8KBERhdGUYAyABKAsyIS52ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5E",
            "YXRlVGltZRI8CgxBcHByb3ZhbERhdGUYBCABKAsyIS52ZWVhbS5vbmUucHJv",
            "dG8ubW9uaXRvci5EYXRlVGltZUgAiAEBEhoKDVJlbW92YWxSZWFzb24YBSAB",
            "KAlIAYgBARJGCglXb3JrbG9hZHMYBiADKAsyMy52ZWVhbS5vbmUucHJvdG8u",
            "bW9uaXRvci5MaWNlbnNlVXNhZ2VSZXBvcnRXb3JrbG9hZBIWCg5Ub3RhbFdv",
            "cmtsb2FkcxgHIAEoBUIPCg1fQXBwcm92YWxEYXRlQhAKDl9SZW1vdmFsUmVh",
            "c29uIlUKF0xpY2Vuc2VTZXR0aW5nc1Jlc3BvbnNlEjoKCFNldHRpbmdzGAEg",
            "ASgLMigudmVlYW0ub25lLnByb3RvLm1vbml0b3IuTGljZW5zZVNldHRpbmdz",
            "Ik4KIUxpY2Vuc2VVc2FnZVJlcG9ydEFwcHJvdmVXb3JrbG9hZBIUCgxXb3Jr",
            "bG9hZFR5cGUYASABKAkSEwoLVXNlZE9iamVjdHMYAiABKAUimgEKIExpY2Vu",
            "c2VVc2FnZVJlcG9ydEFwcHJvdmVSZXF1ZXN0EhAKCFJlcG9ydElkGAEgASgF",
            "EhUKDVJlbW92YWxSZWFzb24YAiABKAkSTQoJV29ya2xvYWRzGAMgAygLMjou",
            "dmVlYW0ub25lLnByb3RvLm1vbml0b3IuTGljZW5zZVVzYWdlUmVwb3J0QXBw",
            "cm92ZVdvcmtsb2FkIiUKEkdldExpY2Vuc2VSZXNwb25zZRIPCgdMaWNlbnNl",
            "GAEgASgMIoQBChZMaWNlbnNlVXNhZ2VFeFJlc3BvbnNlEhUKDUlzRnJlZUVk",
            "aXRpb24YASABKAgSFQoNSXNGdWxsTGljZW5zZRgCIAEoCBIVCg1TdGF0dXNN",
            "ZXNzYWdlGAMgASgJEhAKCFZtRXhjZWVkGAQgASgDEhMKC0FnZW50RXhjZWVk",
            "GAUgASgDIqkBCg9MaWNlbnNpbmdHcm91cHMSPgoGR3JvdXBzGAEgAygLMi4u",
            "dmVlYW0ub25lLnByb3RvLm1vbml0b3IuTGljZW5zaW5nR3JvdXBzLkdyb3Vw",
            "GlYKBUdyb3VwEgwKBE5hbWUYASABKAkSFAoMU2luZ3VsYXJOYW1lGAIgASgJ",
            "EikKAklkGAMgASgLMh0udmVlYW0ub25lLnByb3RvLm1vbml0b3IuR3VpZCKI",
            "AwoVTGljZW5zaW5nUGxhdGZvcm1JbmZvEkoKCVBsYXRmb3JtcxgBIAMoCzI3",
            "LnZlZWFtLm9uZS5wcm90by5tb25pdG9yLkxpY2Vuc2luZ1BsYXRmb3JtSW5m",
            "by5QbGF0Zm9ybRqiAgoIUGxhdGZvcm0SSwoFVHlwZXMYASADKAsyPC52ZWVh",
            "bS5vbmUucHJvdG8ubW9uaXRvci5MaWNlbnNpbmdQbGF0Zm9ybUluZm8uUGxh",
            "dGZvcm0uVHlwZRrIAQoEVHlwZRIMCgRUeXBlGAEgASgFEhAKCFR5cGVOYW1l",
            "GAIgASgJEhQKDE5hbWVJblJlcG9ydBgDIAEoCRIXCg9Kc29uQ291bnRlck5h",
            "bWUYBCABKAkSDgoGV2VpZ2h0GAUgASgBEi4KB0dyb3VwSWQYBiABKAsyHS52",
            "ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5HdWlkEjEKClBsYXRmb3JtSWQYByAB",
            "KAsyHS52ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5HdWlkIpoBCiBHZXRMaWNl",
            "bnNpbmdQbGF0Zm9ybUluZm9SZXNwb25zZRI4CgZHcm91cHMYASABKAsyKC52",
            "ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5MaWNlbnNpbmdHcm91cHMSPAoESW5m",
            "bxgCIAEoCzIuLnZlZWFtLm9uZS5wcm90by5tb25pdG9yLkxpY2Vuc2luZ1Bs",
            "YXRmb3JtSW5mbyKxAwodR2V0TGljZW5zaW5nVXNhZ2VJbmZvUmVzcG9uc2US",
            "TwoFVXNhZ2UYASABKAsyQC52ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5HZXRM",
            "aWNlbnNpbmdVc2FnZUluZm9SZXNwb25zZS5Vc2FnZVN0YXQavgIKCVVzYWdl",
            "U3RhdBIRCglUb3RhbEluc3QYASABKAESEAoIVXNlZEluc3QYAiABKAESDwoH",
            "TmV3SW5zdBgDIAEoARJTCgRTdGF0GAQgAygLMkUudmVlYW0ub25lLnByb3Rv",
            "Lm1vbml0b3IuR2V0TGljZW5zaW5nVXNhZ2VJbmZvUmVzcG9uc2UuVXNhZ2VT",
            "dGF0Lkl0ZW0apQEKBEl0ZW0SMQoKUGxhdGZvcm1JZBgBIAEoCzIdLnZlZWFt",
            "Lm9uZS5wcm90by5tb25pdG9yLkd1aWQSFAoMUGxhdGZvcm1UeXBlGAIgASgF",
            "EhAKCFBsYXRmb3JtGAMgASgFEg8KB1VzZWRPYmoYBCABKAUSDgoGTmV3T2Jq",
            "GAUgASgFEhAKCFVzZWRJbnN0GAYgASgBEg8KB05ld0luc3QYByABKAEi1QUK",
            "I0dldExpY2Vuc2luZ1VzYWdlUmVwb3J0SW5mb1Jlc3BvbnNlElUKBVVzYWdl",
            "GAEgASgLMkYudmVlYW0ub25lLnByb3RvLm1vbml0b3IuR2V0TGljZW5zaW5n",
            "VXNhZ2VSZXBvcnRJbmZvUmVzcG9uc2UuVXNhZ2VTdGF0EhAKCFJlcG9ydElk",
            "GAIgASgFEjkKBlN0YXR1cxgDIAEoDjIpLnZlZWFtLm9uZS5wcm90by5MaWNl",
            "bnNlVXNhZ2VSZXBvcnRTdGF0dXMSNAoERGF0ZRgEIAEoCzIhLnZlZWFtLm9u",
            "ZS5wcm90by5tb25pdG9yLkRhdGVUaW1lSACIAQESPAoMQXBwcm92YWxEYXRl",
            "GAUgASgLMiEudmVlYW0ub25lLnByb3RvLm1vbml0b3IuRGF0ZVRpbWVIAYgB",
            "ARr7AgoJVXNhZ2VTdGF0EhEKCVRvdGFsSW5zdBgBIAEoARIQCghVc2VkSW5z",
            "dBgCIAEoARIPCgdOZXdJbnN0GAMgASgBElkKBFN0YXQYBCADKAsySy52ZWVh",
            "bS5vbmUucHJvdG8ubW9uaXRvci5HZXRMaWNlbnNpbmdVc2FnZVJlcG9ydElu",
            "Zm9SZXNwb25zZS5Vc2FnZVN0YXQuSXRlbRrcAQoESXRlbRIxCgpQbGF0Zm9y",
            "bUlkGAEgASgLMh0udmVlYW0ub25lLnByb3RvLm1vbml0b3IuR3VpZBIUCgxQ",
            "bGF0Zm9ybVR5cGUYAiABKAUSEAoIUGxhdGZvcm0YAyABKAUSDwoHVXNlZE9i",
            "ahgEIAEoBRIOCgZOZXdPYmoYBSABKAUSEgoKUmVtb3ZlZE9iahgGIAEoBRIQ",
            "CghVc2VkSW5zdBgHIAEoARIPCgdOZXdJbnN0GAggASgBEhMKC1JlbW92ZWRJ",
            "bnN0GAkgASgBEgwKBE5vdGUYCiABKAlCBwoFX0RhdGVCDwoNX0FwcHJvdmFs",
            "RGF0ZSLSAgolQWRqdXN0TGljZW5zaW5nVXNhZ2VSZXBvcnRJbmZvUmVxdWVz",
            "dBJdCgZBZGp1c3QYASADKAsyTS52ZWVhbS5vbmUucHJvdG8ubW9uaXRvci5B",
            "ZGp1c3RMaWNlbnNpbmdVc2FnZVJlcG9ydEluZm9SZXF1ZXN0LkFkanVzdERl",
            "dGFpbGVkEhAKCFJlcG9ydElkGAIgASgFGrcBCg5BZGp1c3REZXRhaWxlZBIT",
            "CgtPbGRPYmpDb3VudBgBIAEoBRITCgtOZXdPYmpDb3VudBgCIAEoBRIRCglP",
            "bGRQb2ludHMYAyABKAESEQoJTmV3UG9pbnRzGAQgASgBEgwKBE5vdGUYBSAB",
            "KAkSMQoKUGxhdGZvcm1JZBgGIAEoCzIdLnZlZWFtLm9uZS5wcm90by5tb25p",
            "dG9yLkd1aWQSFAoMUGxhdGZvcm1UeXBlGAcgASgFQhqqAhdWZWVhbS5PbmUu",
            "UHJvdG8uTW9uaXRvcmIGcHJvdG8z"));
      // FromGeneratedCode parses the bytes, resolves references against the dependency array, and
      // pairs each message in the descriptor with the matching GeneratedClrTypeInfo by position.
      // Changing the order of the twenty-one top-level entries would therefore attach parsers and
      // properties to the wrong messages. The outer info passes null for file-level enums and
      // extensions, so only message types are registered here. Each entry gives the CLR type, its
      // static Parser, the property names in field order, then the oneof names, null enums, null
      // extensions and any nested message infos. For example, LicenseUsageReportResponse lists
      // seven properties from ReportId to TotalWorkloads and two oneof names, ApprovalDate and
      // RemovalReason, both of which are also among its properties. Nested infos mirror the
      // nesting of the types: LicensingPlatformInfo holds Platform, which holds Type, and each
      // usage response holds UsageStat, which holds Item.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::MelneRio.Proto.Monitor.MelneRioEnumReflection.Descriptor, global::MelneRio.Proto.Monitor.TypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseSettings), global::MelneRio.Proto.Monitor.LicenseSettings.Parser, new[]{ "AutoUpdateEnabled", "ManagedMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseInstallRequest), global::MelneRio.Proto.Monitor.LicenseInstallRequest.Parser, new[]{ "License" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseInfoResponse), global::MelneRio.Proto.Monitor.LicenseInfoResponse.Parser, new[]{ "LicenseType", "ExpirationDate", "SupportExpirationDate", "Instances", "Sockets", "Package", "Company", "Email", "SupportId", "LicenseId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseUpdateSettingsRequest), global::MelneRio.Proto.Monitor.LicenseUpdateSettingsRequest.Parser, new[]{ "Settings" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseCurrentUsageDetailsWorkload), global::MelneRio.Proto.Monitor.LicenseCurrentUsageDetailsWorkload.Parser, new[]{ "WorkloadType", "UsedObjects", "NewObjects", "UsedUnits", "NewUnits", "Multiplier" }, new[]{ "NewObjects", "NewUnits" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseCurrentUsageDetailsResponse), global::MelneRio.Proto.Monitor.LicenseCurrentUsageDetailsResponse.Parser, new[]{ "UnitsType", "Workloads" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseCurrentUsageUnit), global::MelneRio.Proto.Monitor.LicenseCurrentUsageUnit.Parser, new[]{ "LicenseUnit", "Used", "Available", "Licensed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseCurrentUsageResponse), global::MelneRio.Proto.Monitor.LicenseCurrentUsageResponse.Parser, new[]{ "Units" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseUsageReportWorkload), global::MelneRio.Proto.Monitor.LicenseUsageReportWorkload.Parser, new[]{ "WorkloadType", "UsedObjects", "NewObjects", "UsedUnits", "NewUnits", "Multiplier", "RemovedObjects", "RemovedUnits" }, new[]{ "RemovedObjects", "RemovedUnits" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseUsageReportResponse), global::MelneRio.Proto.Monitor.LicenseUsageReportResponse.Parser, new[]{ "ReportId", "Status", "Date", "ApprovalDate", "RemovalReason", "Workloads", "TotalWorkloads" }, new[]{ "ApprovalDate", "RemovalReason" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseSettingsResponse), global::MelneRio.Proto.Monitor.LicenseSettingsResponse.Parser, new[]{ "Settings" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseUsageReportApproveWorkload), global::MelneRio.Proto.Monitor.LicenseUsageReportApproveWorkload.Parser, new[]{ "WorkloadType", "UsedObjects" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseUsageReportApproveRequest), global::MelneRio.Proto.Monitor.LicenseUsageReportApproveRequest.Parser, new[]{ "ReportId", "RemovalReason", "Workloads" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetLicenseResponse), global::MelneRio.Proto.Monitor.GetLicenseResponse.Parser, new[]{ "License" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicenseUsageExResponse), global::MelneRio.Proto.Monitor.LicenseUsageExResponse.Parser, new[]{ "IsFreeEdition", "IsFullLicense", "StatusMessage", "VmExceed", "AgentExceed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicensingGroups), global::MelneRio.Proto.Monitor.LicensingGroups.Parser, new[]{ "Groups" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicensingGroups.Types.Group), global::MelneRio.Proto.Monitor.LicensingGroups.Types.Group.Parser, new[]{ "Name", "SingularName", "Id" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicensingPlatformInfo), global::MelneRio.Proto.Monitor.LicensingPlatformInfo.Parser, new[]{ "Platforms" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicensingPlatformInfo.Types.Platform), global::MelneRio.Proto.Monitor.LicensingPlatformInfo.Types.Platform.Parser, new[]{ "Types_" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.LicensingPlatformInfo.Types.Platform.Types.Type), global::MelneRio.Proto.Monitor.LicensingPlatformInfo.Types.Platform.Types.Type.Parser, new[]{ "Type_", "TypeName", "NameInReport", "JsonCounterName", "Weight", "GroupId", "PlatformId" }, null, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetLicensingPlatformInfoResponse), global::MelneRio.Proto.Monitor.GetLicensingPlatformInfoResponse.Parser, new[]{ "Groups", "Info" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse), global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Parser, new[]{ "Usage" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat), global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat.Parser, new[]{ "TotalInst", "UsedInst", "NewInst", "Stat" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat.Types.Item), global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat.Types.Item.Parser, new[]{ "PlatformId", "PlatformType", "Platform", "UsedObj", "NewObj", "UsedInst", "NewInst" }, null, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetLicensingUsageReportInfoResponse), global::MelneRio.Proto.Monitor.GetLicensingUsageReportInfoResponse.Parser, new[]{ "Usage", "ReportId", "Status", "Date", "ApprovalDate" }, new[]{ "Date", "ApprovalDate" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetLicensingUsageReportInfoResponse.Types.UsageStat), global::MelneRio.Proto.Monitor.GetLicensingUsageReportInfoResponse.Types.UsageStat.Parser, new[]{ "TotalInst", "UsedInst", "NewInst", "Stat" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.GetLicensingUsageReportInfoResponse.Types.UsageStat.Types.Item), global::MelneRio.Proto.Monitor.GetLicensingUsageReportInfoResponse.Types.UsageStat.Types.Item.Parser, new[]{ "PlatformId", "PlatformType", "Platform", "UsedObj", "NewObj", "RemovedObj", "UsedInst", "NewInst", "RemovedInst", "Note" }, null, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest), global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest.Parser, new[]{ "Adjust", "ReportId" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest.Types.AdjustDetailed), global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest.Types.AdjustDetailed.Parser, new[]{ "OldObjCount", "NewObjCount", "OldPoints", "NewPoints", "Note", "PlatformId", "PlatformType" }, null, null, null, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
