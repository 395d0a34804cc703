#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcEmailServiceProto {

  /// <summary>Holder for reflection information generated from EmailService.proto</summary>
  public static partial class EmailServiceReflection {

    #region Descriptor
    /// <summary>File descriptor for EmailService.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Never returns null once reached, because the static constructor finishes assigning the
      // field before any static getter can run. If that constructor failed, the access throws
      // instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never reassigned, so every reader sees one
    /// shared instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The static constructor runs once, before the first use of any member of this class, and the
    /// runtime serializes it across threads. EmailServiceProto.Descriptor reads Services[0] from
    /// here, so binding or describing the gRPC service runs this constructor first. If decoding or
    /// building the descriptor throws, the exception is wrapped in a TypeInitializationException,
    /// and every later access to this class fails the same way for the life of the process.
    /// </summary>
    static EmailServiceReflection() {
      // The concatenated pieces form one base64 text, split only to keep source lines short, and
      // it yields the serialized file descriptor. A malformed piece makes FromBase64String throw a
      // FormatException inside the static constructor. The bytes and the type table below must be
      // replaced together from the same .proto file, never edited by hand.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJFbWFpbFNlcnZpY2UucHJvdG8SFUdycGNFbWFpbFNlcnZpY2VQcm90bxob",
            "Z29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3RvIp0BChJTbXRwU2VydmVyU2V0",
            "dGluZ3MSEgoKdGltZW91dF9tcxgBIAEoBRIMCgRmcm9tGAIgASgJEgwKBGhv",
            "c3QYAyABKAkSDAoEcG9ydBgEIAEoBRIXCg91c2VfY3JlZGVudGlhbHMYBSAB",
            "KAgSDQoFbG9naW4YBiABKAkSEAoIcGFzc3dvcmQYByABKAkSDwoHdXNlX1NT",
            "TBgIIAEoCCL5AQoSTmV3RW1haWxTZXJ2ZXJEYXRhEkIKDXNtdHBfc2V0dGlu",
            "Z3MYASABKAsyKS5HcnBjRW1haWxTZXJ2aWNlUHJvdG8uU210cFNlcnZlclNl",
            "dHRpbmdzSAASRAoOYXp1cmVfc2V0dGluZ3MYAiABKAsyKi5HcnBjRW1haWxT",
            "ZXJ2aWNlUHJvdG8uQXp1cmVTZXJ2ZXJTZXR0aW5nc0gAEkYKD2dvb2dsZV9z",
            "ZXR0aW5ncxgDIAEoCzIrLkdycGNFbWFpbFNlcnZpY2VQcm90by5Hb29nbGVT",
            "ZXJ2ZXJTZXR0aW5nc0gAQhEKD3NlcnZlcl9zZXR0aW5ncyKJAgoPRW1haWxT",
            "ZXJ2ZXJEYXRhEhEKCXNlcnZlcl9pZBgBIAEoCRJCCg1zbXRwX3NldHRpbmdz",
            "GAIgASgLMikuR3JwY0VtYWlsU2VydmljZVByb3RvLlNtdHBTZXJ2ZXJTZXR0",
            "aW5nc0gAEkQKDmF6dXJlX3NldHRpbmdzGAMgASgLMiouR3JwY0VtYWlsU2Vy",
            "dmljZVByb3RvLkF6dXJlU2VydmVyU2V0dGluZ3NIABJGCg9nb29nbGVfc2V0",
            "dGluZ3MYBCABKAsyKy5HcnBjRW1haWxTZXJ2aWNlUHJvdG8uR29vZ2xlU2Vy",
            "dmVyU2V0dGluZ3NIAEIRCg9zZXJ2ZXJfc2V0dGluZ3MisgIKD0VtYWlsU2Vy",
            "dmVySW5mbxIRCglzZXJ2ZXJfaWQYASABKAkSFQoNYXV0aGVudGljYXRlZBgC",
            "IAEoCBIQCgh2ZXJpZmllZBgDIAEoCBJCCg1zbXRwX3NldHRpbmdzGAQgASgL",
            "MikuR3JwY0VtYWlsU2VydmljZVByb3RvLlNtdHBTZXJ2ZXJTZXR0aW5nc0gA",
            "EkQKDmF6dXJlX3NldHRpbmdzGAUgASgLMiouR3JwY0VtYWlsU2VydmljZVBy",
            "b3RvLkF6dXJlU2VydmVyU2V0dGluZ3NIABJGCg9nb29nbGVfc2V0dGluZ3MY",
            "BiABKAsyKy5HcnBjRW1haWxTZXJ2aWNlUHJvdG8uR29vZ2xlU2VydmVyU2V0",
            "dGluZ3NIAEIRCg9zZXJ2ZXJfc2V0dGluZ3MiFgoIU2VydmVySWQSCgoCaWQY",
            "ASABKAkiQQoTU2VydmVyU2lnbkluUmVxdWVzdBIRCglzZXJ2ZXJfaWQYASAB",
            "KAkSFwoPcmVkaXJlY3Rpb25fdXJsGAIgASgJIpYCChFTaWduSW5SZXF1ZXN0",
            "SW5mbxIaChJzaWduX2luX3JlcXVlc3RfaWQYASABKAkSUgoQbm90X3RydXN0",
            "ZWRfY2VydBgCIAEoCzI4LkdycGNFbWFpbFNlcnZpY2VQcm90by5TaWduSW5S",
            "ZXF1ZXN0SW5mby5DZXJ0aWZpY2F0ZUluZm8SHgoWb19hdXRoX3ZlcmlmeV9w",
            "YWdlX3VybBgDIAEoCRIbChNzYXZlX3Jlc3VsdF9hcGlfdXJsGAQgASgJGlQK",
            "D0NlcnRpZmljYXRlSW5mbxIMCgRob3N0GAEgASgJEgwKBHBvcnQYAiABKAUS",
            "EgoKdGh1bWJwcmludBgDIAEoCRIRCgljZXJ0X2Jsb2IYBCABKAwiHQoPU2ln",
            "bkluUmVxdWVzdElkEgoKAmlkGAEgASgJIjYKDFNpZ25JblJlc3VsdBIVCg1h",
            "dXRoZW50aWNhdGVkGAEgASgIEg8KB3VzZXJfaWQYAiABKAkiZgoQVGVzdEVt",
            "YWlsUmVxdWVzdBIRCglzZXJ2ZXJfaWQYASABKAkSDAoEZnJvbRgCIAEoCRIx",
            "CgRib2R5GAMgASgLMiMuR3JwY0VtYWlsU2VydmljZVByb3RvLkVtYWlsUmVx",
            "dWVzdCL6AQoRRW1haWxTZXR0aW5nc0luZm8SPQoNc2VsZWN0ZWRfa2luZBgB",
            "IAEoDjImLkdycGNFbWFpbFNlcnZpY2VQcm90by5FbWFpbFNlcnZlcktpbmQS",
            "IgoaZW5hYmxlX2VtYWlsX25vdGlmaWNhdGlvbnMYAiABKAgSFgoOc210cF9z",
            "ZXJ2ZXJfaWQYAyABKAkSFwoPYXp1cmVfc2VydmVyX2lkGAQgASgJEhgKEGdv",
            "b2dsZV9zZXJ2ZXJfaWQYBSABKAkSNwoHc2VydmVycxgGIAMoCzImLkdycGNF",
            "bWFpbFNlcnZpY2VQcm90by5FbWFpbFNlcnZlckluZm8iwQEKEUVtYWlsU2V0",
            "dGluZ3NEYXRhEj0KDXNlbGVjdGVkX2tpbmQYASABKA4yJi5HcnBjRW1haWxT",
            "ZXJ2aWNlUHJvdG8uRW1haWxTZXJ2ZXJLaW5kEiIKGmVuYWJsZV9lbWFpbF9u",
            "b3RpZmljYXRpb25zGAIgASgIEhYKDnNtdHBfc2VydmVyX2lkGAMgASgJEhcK",
            "D2F6dXJlX3NlcnZlcl9pZBgEIAEoCRIYChBnb29nbGVfc2VydmVyX2lkGAUg",
            "ASgJIogCChNBenVyZVNlcnZlclNldHRpbmdzEhsKE3VzZV9jdXN0b21fc2V0",
            "dGluZ3MYASABKAgSGQoMbWFpbF9hcGlfdXJsGAIgASgJSACIAQESFgoJY2xp",
            "ZW50X2lkGAMgASgJSAGIAQESGgoNY2xpZW50X3NlY3JldBgEIAEoCUgCiAEB",
            "EhYKCXRlbmFudF9pZBgFIAEoCUgDiAEBEhIKCnRpbWVvdXRfbXMYBiABKAUS",
            "EQoEZnJvbRgHIAEoCUgEiAEBQg8KDV9tYWlsX2FwaV91cmxCDAoKX2NsaWVu",
            "dF9pZEIQCg5fY2xpZW50X3NlY3JldEIMCgpfdGVuYW50X2lkQgcKBV9mcm9t",
            "IuMBChRHb29nbGVTZXJ2ZXJTZXR0aW5ncxIbChN1c2VfY3VzdG9tX3NldHRp",
            "bmdzGAEgASgIEhkKDG1haWxfYXBpX3VybBgCIAEoCUgAiAEBEhYKCWNsaWVu",
            "dF9pZBgDIAEoCUgBiAEBEhoKDWNsaWVudF9zZWNyZXQYBCABKAlIAogBARIS",
            "Cgp0aW1lb3V0X21zGAUgASgFEhEKBGZyb20YBiABKAlIA4gBAUIPCg1fbWFp",
            "bF9hcGlfdXJsQgwKCl9jbGllbnRfaWRCEAoOX2NsaWVudF9zZWNyZXRCBwoF",
            "X2Zyb20iqwEKDEVtYWlsUmVxdWVzdBIKCgJ0bxgBIAEoCRIKCgJjYxgCIAEo",
            "CRILCgNiY2MYAyABKAkSDwoHc3ViamVjdBgEIAEoCRIPCgdjb250ZW50GAUg",
            "ASgJEhcKD2NvbnRlbnRfaXNfaHRtbBgGIAEoCBI7CgthdHRhY2htZW50cxgH",
            "IAMoCzImLkdycGNFbWFpbFNlcnZpY2VQcm90by5FbWFpbEF0dGFjaG1lbnQi",
            "SAoPRW1haWxBdHRhY2htZW50EhcKD2F0dGFjaG1lbnRfbmFtZRgBIAEoCRIM",
            "CgRkYXRhGAIgASgMEg4KBmlubGluZRgDIAEoCCrRAQoPRW1haWxTZXJ2ZXJL",
            "aW5kEhoKFkVNQUlMX1NFUlZFUl9LSU5EX05PTkUQABIaChZFTUFJTF9TRVJW",
            "RVJfS0lORF9TTVRQEAESIgoeRU1BSUxfU0VSVkVSX0tJTkRfQVpVUkVfT19B",
            "VVRIEAISGwoXRU1BSUxfU0VSVkVSX0tJTkRfQVpVUkUQAhIjCh9FTUFJTF9T",
            "RVJWRVJfS0lORF9HT09HTEVfT19BVVRIEAMSHAoYRU1BSUxfU0VSVkVSX0tJ",
            "TkRfR09PR0xFEAMaAhABMoUHChFFbWFpbFNlcnZpY2VQcm90bxJhCgxDcmVh",
            "dGVTZXJ2ZXISKS5HcnBjRW1haWxTZXJ2aWNlUHJvdG8uTmV3RW1haWxTZXJ2",
            "ZXJEYXRhGiYuR3JwY0VtYWlsU2VydmljZVByb3RvLkVtYWlsU2VydmVySW5m",
            "bxJeCgxNb2RpZnlTZXJ2ZXISJi5HcnBjRW1haWxTZXJ2aWNlUHJvdG8uRW1h",
            "aWxTZXJ2ZXJEYXRhGiYuR3JwY0VtYWlsU2VydmljZVByb3RvLkVtYWlsU2Vy",
            "dmVySW5mbxJWCgtDbG9uZVNlcnZlchIfLkdycGNFbWFpbFNlcnZpY2VQcm90",
            "by5TZXJ2ZXJJZBomLkdycGNFbWFpbFNlcnZpY2VQcm90by5FbWFpbFNlcnZl",
            "ckluZm8SRwoMRGVsZXRlU2VydmVyEh8uR3JwY0VtYWlsU2VydmljZVByb3Rv",
            "LlNlcnZlcklkGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EmkKEVN0YXJ0U2Vy",
            "dmVyU2lnbkluEiouR3JwY0VtYWlsU2VydmljZVByb3RvLlNlcnZlclNpZ25J",
            "blJlcXVlc3QaKC5HcnBjRW1haWxTZXJ2aWNlUHJvdG8uU2lnbkluUmVxdWVz",
            "dEluZm8SXwoQV2FpdFNlcnZlclNpZ25JbhImLkdycGNFbWFpbFNlcnZpY2VQ",
            "cm90by5TaWduSW5SZXF1ZXN0SWQaIy5HcnBjRW1haWxTZXJ2aWNlUHJvdG8u",
            "U2lnbkluUmVzdWx0ElIKD1NlbmRUZXN0TWVzc2FnZRInLkdycGNFbWFpbFNl",
            "cnZpY2VQcm90by5UZXN0RW1haWxSZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVm",
            "LkVtcHR5Ek8KC0dldFNldHRpbmdzEhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5",
            "GiguR3JwY0VtYWlsU2VydmljZVByb3RvLkVtYWlsU2V0dGluZ3NJbmZvEk8K",
            "C1NldFNldHRpbmdzEiguR3JwY0VtYWlsU2VydmljZVByb3RvLkVtYWlsU2V0",
            "dGluZ3NEYXRhGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EkoKC1NlbmRNZXNz",
            "YWdlEiMuR3JwY0VtYWlsU2VydmljZVByb3RvLkVtYWlsUmVxdWVzdBoWLmdv",
            "b2dsZS5wcm90b2J1Zi5FbXB0eUIYqgIVR3JwY0VtYWlsU2VydmljZVByb3Rv",
            "YgZwcm90bzM="));
      // FromGeneratedCode matches the descriptor bytes against the CLR types by position. The enum
      // array and the message array must follow the declaration order in those bytes. Each
      // property-name array must follow its message's field order. Reordering, adding or dropping
      // an entry without regenerating the bytes misbinds fields or fails at startup. The
      // dependency array must hold the descriptor of every file this one imports, so only the
      // Empty descriptor is passed here. The fourth argument names oneofs. NewEmailServerData,
      // EmailServerData and EmailServerInfo share the single ServerSettings oneof. The entries for
      // AzureServerSettings and GoogleServerSettings instead repeat property names such as
      // MailApiUrl, because each proto3 optional field gets its own synthetic oneof, and that
      // oneof is what makes the field's presence trackable. SignInRequestInfo passes a nested
      // array for CertificateInfo, since nested messages are registered under their parent rather
      // than in the top-level list.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::GrpcEmailServiceProto.EmailServerKind), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.SmtpServerSettings), global::GrpcEmailServiceProto.SmtpServerSettings.Parser, new[]{ "TimeoutMs", "From", "Host", "Port", "UseCredentials", "Login", "Password", "UseSSL" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.NewEmailServerData), global::GrpcEmailServiceProto.NewEmailServerData.Parser, new[]{ "SmtpSettings", "AzureSettings", "GoogleSettings" }, new[]{ "ServerSettings" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.EmailServerData), global::GrpcEmailServiceProto.EmailServerData.Parser, new[]{ "ServerId", "SmtpSettings", "AzureSettings", "GoogleSettings" }, new[]{ "ServerSettings" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.EmailServerInfo), global::GrpcEmailServiceProto.EmailServerInfo.Parser, new[]{ "ServerId", "Authenticated", "Verified", "SmtpSettings", "AzureSettings", "GoogleSettings" }, new[]{ "ServerSettings" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.ServerId), global::GrpcEmailServiceProto.ServerId.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.ServerSignInRequest), global::GrpcEmailServiceProto.ServerSignInRequest.Parser, new[]{ "ServerId", "RedirectionUrl" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.SignInRequestInfo), global::GrpcEmailServiceProto.SignInRequestInfo.Parser, new[]{ "SignInRequestId", "NotTrustedCert", "OAuthVerifyPageUrl", "SaveResultApiUrl" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.SignInRequestInfo.Types.CertificateInfo), global::GrpcEmailServiceProto.SignInRequestInfo.Types.CertificateInfo.Parser, new[]{ "Host", "Port", "Thumbprint", "CertBlob" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.SignInRequestId), global::GrpcEmailServiceProto.SignInRequestId.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.SignInResult), global::GrpcEmailServiceProto.SignInResult.Parser, new[]{ "Authenticated", "UserId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.TestEmailRequest), global::GrpcEmailServiceProto.TestEmailRequest.Parser, new[]{ "ServerId", "From", "Body" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.EmailSettingsInfo), global::GrpcEmailServiceProto.EmailSettingsInfo.Parser, new[]{ "SelectedKind", "EnableEmailNotifications", "SmtpServerId", "AzureServerId", "GoogleServerId", "Servers" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.EmailSettingsData), global::GrpcEmailServiceProto.EmailSettingsData.Parser, new[]{ "SelectedKind", "EnableEmailNotifications", "SmtpServerId", "AzureServerId", "GoogleServerId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.AzureServerSettings), global::GrpcEmailServiceProto.AzureServerSettings.Parser, new[]{ "UseCustomSettings", "MailApiUrl", "ClientId", "ClientSecret", "TenantId", "TimeoutMs", "From" }, new[]{ "MailApiUrl", "ClientId", "ClientSecret", "TenantId", "From" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.GoogleServerSettings), global::GrpcEmailServiceProto.GoogleServerSettings.Parser, new[]{ "UseCustomSettings", "MailApiUrl", "ClientId", "ClientSecret", "TimeoutMs", "From" }, new[]{ "MailApiUrl", "ClientId", "ClientSecret", "From" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.EmailRequest), global::GrpcEmailServiceProto.EmailRequest.Parser, new[]{ "To", "Cc", "Bcc", "Subject", "Content", "ContentIsHtml", "Attachments" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcEmailServiceProto.EmailAttachment), global::GrpcEmailServiceProto.EmailAttachment.Parser, new[]{ "AttachmentName", "Data", "Inline" }, null, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
