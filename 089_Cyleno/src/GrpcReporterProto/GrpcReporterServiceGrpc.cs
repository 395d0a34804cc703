#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
namespace GrpcReporterProto {

  public static partial class GrpcReporterServiceProto
  {
    static readonly string __ServiceName = "GrpcReporterProto.GrpcReporterServiceProto";

    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    static readonly grpc::Marshaller<global::GrpcReporterProto.GrpcLoginRequest> __Marshaller_GrpcReporterProto_GrpcLoginRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.GrpcLoginRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcReporterProto.GrpcWebApiTicketResponse> __Marshaller_GrpcReporterProto_GrpcWebApiTicketResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.GrpcWebApiTicketResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest> __Marshaller_GrpcReporterProto_GrpcRefreshWebApiTokenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::GrpcReporterProto.LicenseUsageRequest> __Marshaller_GrpcReporterProto_LicenseUsageRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.LicenseUsageRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcReporterProto.VbrCrossAppDataRequest> __Marshaller_GrpcReporterProto_VbrCrossAppDataRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.VbrCrossAppDataRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcReporterProto.VbrCrossAppDataResponse> __Marshaller_GrpcReporterProto_VbrCrossAppDataResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.VbrCrossAppDataResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcReporterProto.VbrRemoveCrossAppRequest> __Marshaller_GrpcReporterProto_VbrRemoveCrossAppRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.VbrRemoveCrossAppRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcReporterProto.NotificationRequest> __Marshaller_GrpcReporterProto_NotificationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.NotificationRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcReporterProto.NotificationDeleteRequest> __Marshaller_GrpcReporterProto_NotificationDeleteRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.NotificationDeleteRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcReporterProto.OneAgentChangesData> __Marshaller_GrpcReporterProto_OneAgentChangesData = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcReporterProto.OneAgentChangesData.Parser));

    static readonly grpc::Method<global::GrpcReporterProto.GrpcLoginRequest, global::GrpcReporterProto.GrpcWebApiTicketResponse> __Method_WebApiLogin = new grpc::Method<global::GrpcReporterProto.GrpcLoginRequest, global::GrpcReporterProto.GrpcWebApiTicketResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WebApiLogin",
        __Marshaller_GrpcReporterProto_GrpcLoginRequest,
        __Marshaller_GrpcReporterProto_GrpcWebApiTicketResponse);

    static readonly grpc::Method<global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest, global::GrpcReporterProto.GrpcWebApiTicketResponse> __Method_WebApiTokenRefresh = new grpc::Method<global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest, global::GrpcReporterProto.GrpcWebApiTicketResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WebApiTokenRefresh",
        __Marshaller_GrpcReporterProto_GrpcRefreshWebApiTokenRequest,
        __Marshaller_GrpcReporterProto_GrpcWebApiTicketResponse);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_UpdateServersTasks = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateServersTasks",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::GrpcReporterProto.LicenseUsageRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StartLicenseUsageTask = new grpc::Method<global::GrpcReporterProto.LicenseUsageRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StartLicenseUsageTask",
        __Marshaller_GrpcReporterProto_LicenseUsageRequest,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::GrpcReporterProto.VbrCrossAppDataRequest, global::GrpcReporterProto.VbrCrossAppDataResponse> __Method_GetVbrCrossApplicationData = new grpc::Method<global::GrpcReporterProto.VbrCrossAppDataRequest, global::GrpcReporterProto.VbrCrossAppDataResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetVbrCrossApplicationData",
        __Marshaller_GrpcReporterProto_VbrCrossAppDataRequest,
        __Marshaller_GrpcReporterProto_VbrCrossAppDataResponse);

    static readonly grpc::Method<global::GrpcReporterProto.VbrRemoveCrossAppRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_RemoveVbrCrossApplicationData = new grpc::Method<global::GrpcReporterProto.VbrRemoveCrossAppRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RemoveVbrCrossApplicationData",
        __Marshaller_GrpcReporterProto_VbrRemoveCrossAppRequest,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::GrpcReporterProto.NotificationRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetNotification = new grpc::Method<global::GrpcReporterProto.NotificationRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetNotification",
        __Marshaller_GrpcReporterProto_NotificationRequest,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::GrpcReporterProto.NotificationDeleteRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_DeleteNotification = new grpc::Method<global::GrpcReporterProto.NotificationDeleteRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteNotification",
        __Marshaller_GrpcReporterProto_NotificationDeleteRequest,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ReloadAuditSettings = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReloadAuditSettings",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ReloadSyslogSettings = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReloadSyslogSettings",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::GrpcReporterProto.OneAgentChangesData, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PushOneAgentChanges = new grpc::Method<global::GrpcReporterProto.OneAgentChangesData, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PushOneAgentChanges",
        __Marshaller_GrpcReporterProto_OneAgentChangesData,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_InformAboutOneAgentChange = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "InformAboutOneAgentChange",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of GrpcReporterServiceProto</summary>
    [grpc::BindServiceMethod(typeof(GrpcReporterServiceProto), "BindService")]
    public abstract partial class GrpcReporterServiceProtoBase
    {
      public virtual global::System.Threading.Tasks.Task<global::GrpcReporterProto.GrpcWebApiTicketResponse> WebApiLogin(global::GrpcReporterProto.GrpcLoginRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcReporterProto.GrpcWebApiTicketResponse> WebApiTokenRefresh(global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> UpdateServersTasks(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StartLicenseUsageTask(global::GrpcReporterProto.LicenseUsageRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcReporterProto.VbrCrossAppDataResponse> GetVbrCrossApplicationData(global::GrpcReporterProto.VbrCrossAppDataRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> RemoveVbrCrossApplicationData(global::GrpcReporterProto.VbrRemoveCrossAppRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetNotification(global::GrpcReporterProto.NotificationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> DeleteNotification(global::GrpcReporterProto.NotificationDeleteRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ReloadAuditSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ReloadSyslogSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> PushOneAgentChanges(global::GrpcReporterProto.OneAgentChangesData request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> InformAboutOneAgentChange(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for GrpcReporterServiceProto</summary>
    public partial class GrpcReporterServiceProtoClient : grpc::ClientBase<GrpcReporterServiceProtoClient>
    {
      /// <summary>Creates a new client for GrpcReporterServiceProto</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public GrpcReporterServiceProtoClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for GrpcReporterServiceProto that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public GrpcReporterServiceProtoClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected GrpcReporterServiceProtoClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected GrpcReporterServiceProtoClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual global::GrpcReporterProto.GrpcWebApiTicketResponse WebApiLogin(global::GrpcReporterProto.GrpcLoginRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WebApiLogin(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcReporterProto.GrpcWebApiTicketResponse WebApiLogin(global::GrpcReporterProto.GrpcLoginRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_WebApiLogin, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcReporterProto.GrpcWebApiTicketResponse> WebApiLoginAsync(global::GrpcReporterProto.GrpcLoginRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WebApiLoginAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcReporterProto.GrpcWebApiTicketResponse> WebApiLoginAsync(global::GrpcReporterProto.GrpcLoginRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WebApiLogin, null, options, request);
      }
      public virtual global::GrpcReporterProto.GrpcWebApiTicketResponse WebApiTokenRefresh(global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WebApiTokenRefresh(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcReporterProto.GrpcWebApiTicketResponse WebApiTokenRefresh(global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_WebApiTokenRefresh, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcReporterProto.GrpcWebApiTicketResponse> WebApiTokenRefreshAsync(global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WebApiTokenRefreshAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcReporterProto.GrpcWebApiTicketResponse> WebApiTokenRefreshAsync(global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WebApiTokenRefresh, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateServersTasks(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateServersTasks(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateServersTasks(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_UpdateServersTasks, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateServersTasksAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateServersTasksAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateServersTasksAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UpdateServersTasks, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartLicenseUsageTask(global::GrpcReporterProto.LicenseUsageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartLicenseUsageTask(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartLicenseUsageTask(global::GrpcReporterProto.LicenseUsageRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_StartLicenseUsageTask, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartLicenseUsageTaskAsync(global::GrpcReporterProto.LicenseUsageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartLicenseUsageTaskAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartLicenseUsageTaskAsync(global::GrpcReporterProto.LicenseUsageRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StartLicenseUsageTask, null, options, request);
      }
      public virtual global::GrpcReporterProto.VbrCrossAppDataResponse GetVbrCrossApplicationData(global::GrpcReporterProto.VbrCrossAppDataRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetVbrCrossApplicationData(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcReporterProto.VbrCrossAppDataResponse GetVbrCrossApplicationData(global::GrpcReporterProto.VbrCrossAppDataRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetVbrCrossApplicationData, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcReporterProto.VbrCrossAppDataResponse> GetVbrCrossApplicationDataAsync(global::GrpcReporterProto.VbrCrossAppDataRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetVbrCrossApplicationDataAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcReporterProto.VbrCrossAppDataResponse> GetVbrCrossApplicationDataAsync(global::GrpcReporterProto.VbrCrossAppDataRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetVbrCrossApplicationData, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty RemoveVbrCrossApplicationData(global::GrpcReporterProto.VbrRemoveCrossAppRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveVbrCrossApplicationData(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty RemoveVbrCrossApplicationData(global::GrpcReporterProto.VbrRemoveCrossAppRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_RemoveVbrCrossApplicationData, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> RemoveVbrCrossApplicationDataAsync(global::GrpcReporterProto.VbrRemoveCrossAppRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveVbrCrossApplicationDataAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> RemoveVbrCrossApplicationDataAsync(global::GrpcReporterProto.VbrRemoveCrossAppRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_RemoveVbrCrossApplicationData, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetNotification(global::GrpcReporterProto.NotificationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetNotification(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetNotification(global::GrpcReporterProto.NotificationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetNotification, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetNotificationAsync(global::GrpcReporterProto.NotificationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetNotificationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetNotificationAsync(global::GrpcReporterProto.NotificationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetNotification, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DeleteNotification(global::GrpcReporterProto.NotificationDeleteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteNotification(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DeleteNotification(global::GrpcReporterProto.NotificationDeleteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_DeleteNotification, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DeleteNotificationAsync(global::GrpcReporterProto.NotificationDeleteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteNotificationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DeleteNotificationAsync(global::GrpcReporterProto.NotificationDeleteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteNotification, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ReloadAuditSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReloadAuditSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ReloadAuditSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ReloadAuditSettings, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ReloadAuditSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReloadAuditSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ReloadAuditSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReloadAuditSettings, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ReloadSyslogSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReloadSyslogSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ReloadSyslogSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ReloadSyslogSettings, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ReloadSyslogSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReloadSyslogSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ReloadSyslogSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReloadSyslogSettings, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PushOneAgentChanges(global::GrpcReporterProto.OneAgentChangesData request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PushOneAgentChanges(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PushOneAgentChanges(global::GrpcReporterProto.OneAgentChangesData request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_PushOneAgentChanges, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PushOneAgentChangesAsync(global::GrpcReporterProto.OneAgentChangesData request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PushOneAgentChangesAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PushOneAgentChangesAsync(global::GrpcReporterProto.OneAgentChangesData request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_PushOneAgentChanges, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty InformAboutOneAgentChange(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return InformAboutOneAgentChange(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty InformAboutOneAgentChange(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_InformAboutOneAgentChange, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> InformAboutOneAgentChangeAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return InformAboutOneAgentChangeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> InformAboutOneAgentChangeAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_InformAboutOneAgentChange, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override GrpcReporterServiceProtoClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new GrpcReporterServiceProtoClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(GrpcReporterServiceProtoBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_WebApiLogin, serviceImpl.WebApiLogin)
          .AddMethod(__Method_WebApiTokenRefresh, serviceImpl.WebApiTokenRefresh)
          .AddMethod(__Method_UpdateServersTasks, serviceImpl.UpdateServersTasks)
          .AddMethod(__Method_StartLicenseUsageTask, serviceImpl.StartLicenseUsageTask)
          .AddMethod(__Method_GetVbrCrossApplicationData, serviceImpl.GetVbrCrossApplicationData)
          .AddMethod(__Method_RemoveVbrCrossApplicationData, serviceImpl.RemoveVbrCrossApplicationData)
          .AddMethod(__Method_SetNotification, serviceImpl.SetNotification)
          .AddMethod(__Method_DeleteNotification, serviceImpl.DeleteNotification)
          .AddMethod(__Method_ReloadAuditSettings, serviceImpl.ReloadAuditSettings)
          .AddMethod(__Method_ReloadSyslogSettings, serviceImpl.ReloadSyslogSettings)
          .AddMethod(__Method_PushOneAgentChanges, serviceImpl.PushOneAgentChanges)
          .AddMethod(__Method_InformAboutOneAgentChange, serviceImpl.InformAboutOneAgentChange).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, GrpcReporterServiceProtoBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_WebApiLogin, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcReporterProto.GrpcLoginRequest, global::GrpcReporterProto.GrpcWebApiTicketResponse>(serviceImpl.WebApiLogin));
      serviceBinder.AddMethod(__Method_WebApiTokenRefresh, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcReporterProto.GrpcRefreshWebApiTokenRequest, global::GrpcReporterProto.GrpcWebApiTicketResponse>(serviceImpl.WebApiTokenRefresh));
      serviceBinder.AddMethod(__Method_UpdateServersTasks, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.UpdateServersTasks));
      serviceBinder.AddMethod(__Method_StartLicenseUsageTask, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcReporterProto.LicenseUsageRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StartLicenseUsageTask));
      serviceBinder.AddMethod(__Method_GetVbrCrossApplicationData, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcReporterProto.VbrCrossAppDataRequest, global::GrpcReporterProto.VbrCrossAppDataResponse>(serviceImpl.GetVbrCrossApplicationData));
      serviceBinder.AddMethod(__Method_RemoveVbrCrossApplicationData, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcReporterProto.VbrRemoveCrossAppRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.RemoveVbrCrossApplicationData));
      serviceBinder.AddMethod(__Method_SetNotification, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcReporterProto.NotificationRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetNotification));
      serviceBinder.AddMethod(__Method_DeleteNotification, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcReporterProto.NotificationDeleteRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.DeleteNotification));
      serviceBinder.AddMethod(__Method_ReloadAuditSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ReloadAuditSettings));
      serviceBinder.AddMethod(__Method_ReloadSyslogSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ReloadSyslogSettings));
      serviceBinder.AddMethod(__Method_PushOneAgentChanges, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcReporterProto.OneAgentChangesData, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.PushOneAgentChanges));
      serviceBinder.AddMethod(__Method_InformAboutOneAgentChange, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.InformAboutOneAgentChange));
    }

  }

}

#endregion Designer generated code
