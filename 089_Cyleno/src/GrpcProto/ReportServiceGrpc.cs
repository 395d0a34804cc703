#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
namespace GrpcProto {

  public static partial class GrpcTokenProviderProto
  {
    static readonly string __ServiceName = "GrpcProto.GrpcTokenProviderProto";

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

    static readonly grpc::Marshaller<global::GrpcProto.GrpcRefreshTokenRequest> __Marshaller_GrpcProto_GrpcRefreshTokenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.GrpcRefreshTokenRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.GrpcRefreshedTokenResponse> __Marshaller_GrpcProto_GrpcRefreshedTokenResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.GrpcRefreshedTokenResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.GrpcTokenForSetupRequest> __Marshaller_GrpcProto_GrpcTokenForSetupRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.GrpcTokenForSetupRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.GrpcTokenForSetupResponse> __Marshaller_GrpcProto_GrpcTokenForSetupResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.GrpcTokenForSetupResponse.Parser));

    static readonly grpc::Method<global::GrpcProto.GrpcRefreshTokenRequest, global::GrpcProto.GrpcRefreshedTokenResponse> __Method_RefreshToken = new grpc::Method<global::GrpcProto.GrpcRefreshTokenRequest, global::GrpcProto.GrpcRefreshedTokenResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RefreshToken",
        __Marshaller_GrpcProto_GrpcRefreshTokenRequest,
        __Marshaller_GrpcProto_GrpcRefreshedTokenResponse);

    static readonly grpc::Method<global::GrpcProto.GrpcTokenForSetupRequest, global::GrpcProto.GrpcTokenForSetupResponse> __Method_GetTokenForSetup = new grpc::Method<global::GrpcProto.GrpcTokenForSetupRequest, global::GrpcProto.GrpcTokenForSetupResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetTokenForSetup",
        __Marshaller_GrpcProto_GrpcTokenForSetupRequest,
        __Marshaller_GrpcProto_GrpcTokenForSetupResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of GrpcTokenProviderProto</summary>
    [grpc::BindServiceMethod(typeof(GrpcTokenProviderProto), "BindService")]
    public abstract partial class GrpcTokenProviderProtoBase
    {
      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.GrpcRefreshedTokenResponse> RefreshToken(global::GrpcProto.GrpcRefreshTokenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.GrpcTokenForSetupResponse> GetTokenForSetup(global::GrpcProto.GrpcTokenForSetupRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for GrpcTokenProviderProto</summary>
    public partial class GrpcTokenProviderProtoClient : grpc::ClientBase<GrpcTokenProviderProtoClient>
    {
      /// <summary>Creates a new client for GrpcTokenProviderProto</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public GrpcTokenProviderProtoClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for GrpcTokenProviderProto that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public GrpcTokenProviderProtoClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected GrpcTokenProviderProtoClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected GrpcTokenProviderProtoClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual global::GrpcProto.GrpcRefreshedTokenResponse RefreshToken(global::GrpcProto.GrpcRefreshTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RefreshToken(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.GrpcRefreshedTokenResponse RefreshToken(global::GrpcProto.GrpcRefreshTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_RefreshToken, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.GrpcRefreshedTokenResponse> RefreshTokenAsync(global::GrpcProto.GrpcRefreshTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RefreshTokenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.GrpcRefreshedTokenResponse> RefreshTokenAsync(global::GrpcProto.GrpcRefreshTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_RefreshToken, null, options, request);
      }
      public virtual global::GrpcProto.GrpcTokenForSetupResponse GetTokenForSetup(global::GrpcProto.GrpcTokenForSetupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetTokenForSetup(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.GrpcTokenForSetupResponse GetTokenForSetup(global::GrpcProto.GrpcTokenForSetupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetTokenForSetup, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.GrpcTokenForSetupResponse> GetTokenForSetupAsync(global::GrpcProto.GrpcTokenForSetupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetTokenForSetupAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.GrpcTokenForSetupResponse> GetTokenForSetupAsync(global::GrpcProto.GrpcTokenForSetupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetTokenForSetup, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override GrpcTokenProviderProtoClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new GrpcTokenProviderProtoClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(GrpcTokenProviderProtoBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_RefreshToken, serviceImpl.RefreshToken)
          .AddMethod(__Method_GetTokenForSetup, serviceImpl.GetTokenForSetup).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, GrpcTokenProviderProtoBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_RefreshToken, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.GrpcRefreshTokenRequest, global::GrpcProto.GrpcRefreshedTokenResponse>(serviceImpl.RefreshToken));
      serviceBinder.AddMethod(__Method_GetTokenForSetup, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.GrpcTokenForSetupRequest, global::GrpcProto.GrpcTokenForSetupResponse>(serviceImpl.GetTokenForSetup));
    }

  }

  public static partial class GrpcSetupProto
  {
    static readonly string __ServiceName = "GrpcProto.GrpcSetupProto";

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

    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.ReportRendererUriRequest> __Marshaller_GrpcProto_ReportRendererUriRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.ReportRendererUriRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.WebGrpcClientAuthCertRequest> __Marshaller_GrpcProto_WebGrpcClientAuthCertRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.WebGrpcClientAuthCertRequest.Parser));

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_TestConnection = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "TestConnection",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::GrpcProto.ReportRendererUriRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_WriteReportRendererUri = new grpc::Method<global::GrpcProto.ReportRendererUriRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteReportRendererUri",
        __Marshaller_GrpcProto_ReportRendererUriRequest,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::GrpcProto.WebGrpcClientAuthCertRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetWebGrpcClientAuthCert = new grpc::Method<global::GrpcProto.WebGrpcClientAuthCertRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetWebGrpcClientAuthCert",
        __Marshaller_GrpcProto_WebGrpcClientAuthCertRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.Services[1]; }
    }

    /// <summary>Base class for server-side implementations of GrpcSetupProto</summary>
    [grpc::BindServiceMethod(typeof(GrpcSetupProto), "BindService")]
    public abstract partial class GrpcSetupProtoBase
    {
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> TestConnection(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> WriteReportRendererUri(global::GrpcProto.ReportRendererUriRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetWebGrpcClientAuthCert(global::GrpcProto.WebGrpcClientAuthCertRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for GrpcSetupProto</summary>
    public partial class GrpcSetupProtoClient : grpc::ClientBase<GrpcSetupProtoClient>
    {
      /// <summary>Creates a new client for GrpcSetupProto</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public GrpcSetupProtoClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for GrpcSetupProto that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public GrpcSetupProtoClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected GrpcSetupProtoClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected GrpcSetupProtoClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual global::Google.Protobuf.WellKnownTypes.Empty TestConnection(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TestConnection(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TestConnection(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_TestConnection, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TestConnectionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TestConnectionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TestConnectionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_TestConnection, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty WriteReportRendererUri(global::GrpcProto.ReportRendererUriRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteReportRendererUri(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty WriteReportRendererUri(global::GrpcProto.ReportRendererUriRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_WriteReportRendererUri, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> WriteReportRendererUriAsync(global::GrpcProto.ReportRendererUriRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteReportRendererUriAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> WriteReportRendererUriAsync(global::GrpcProto.ReportRendererUriRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteReportRendererUri, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetWebGrpcClientAuthCert(global::GrpcProto.WebGrpcClientAuthCertRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetWebGrpcClientAuthCert(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetWebGrpcClientAuthCert(global::GrpcProto.WebGrpcClientAuthCertRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetWebGrpcClientAuthCert, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetWebGrpcClientAuthCertAsync(global::GrpcProto.WebGrpcClientAuthCertRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetWebGrpcClientAuthCertAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetWebGrpcClientAuthCertAsync(global::GrpcProto.WebGrpcClientAuthCertRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetWebGrpcClientAuthCert, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override GrpcSetupProtoClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new GrpcSetupProtoClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(GrpcSetupProtoBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_TestConnection, serviceImpl.TestConnection)
          .AddMethod(__Method_WriteReportRendererUri, serviceImpl.WriteReportRendererUri)
          .AddMethod(__Method_SetWebGrpcClientAuthCert, serviceImpl.SetWebGrpcClientAuthCert).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, GrpcSetupProtoBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_TestConnection, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.TestConnection));
      serviceBinder.AddMethod(__Method_WriteReportRendererUri, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.ReportRendererUriRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.WriteReportRendererUri));
      serviceBinder.AddMethod(__Method_SetWebGrpcClientAuthCert, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.WebGrpcClientAuthCertRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetWebGrpcClientAuthCert));
    }

  }

  public static partial class ReportServiceProto
  {
    static readonly string __ServiceName = "GrpcProto.ReportServiceProto";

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

    static readonly grpc::Marshaller<global::GrpcProto.ReportViewDataRequest> __Marshaller_GrpcProto_ReportViewDataRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.ReportViewDataRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.ChunkedDataStream> __Marshaller_GrpcProto_ChunkedDataStream = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.ChunkedDataStream.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.ReportServerSettingsResponse> __Marshaller_GrpcProto_ReportServerSettingsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.ReportServerSettingsResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.StoredConfigurationRequest> __Marshaller_GrpcProto_StoredConfigurationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.StoredConfigurationRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.StoredConfigurationResponse> __Marshaller_GrpcProto_StoredConfigurationResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.StoredConfigurationResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.SqlConnectionInfoResponse> __Marshaller_GrpcProto_SqlConnectionInfoResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.SqlConnectionInfoResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.NetSecPolicyConfigResponse> __Marshaller_GrpcProto_NetSecPolicyConfigResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.NetSecPolicyConfigResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.TrustedThumbprintResponse> __Marshaller_GrpcProto_TrustedThumbprintResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.TrustedThumbprintResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.LicenseTypeResponse> __Marshaller_GrpcProto_LicenseTypeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.LicenseTypeResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.ReportRequest> __Marshaller_GrpcProto_ReportRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.ReportRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.RestrictionTypeResponse> __Marshaller_GrpcProto_RestrictionTypeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.RestrictionTypeResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.ReportWithUserSidRequest> __Marshaller_GrpcProto_ReportWithUserSidRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.ReportWithUserSidRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.ReportAvailabilityResponse> __Marshaller_GrpcProto_ReportAvailabilityResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.ReportAvailabilityResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.VmrReportResponse> __Marshaller_GrpcProto_VmrReportResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.VmrReportResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.LicenseReportResultRequest> __Marshaller_GrpcProto_LicenseReportResultRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.LicenseReportResultRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.StatusResponse> __Marshaller_GrpcProto_StatusResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.StatusResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.TaskSessionLogWriteRequest> __Marshaller_GrpcProto_TaskSessionLogWriteRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.TaskSessionLogWriteRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.HostsRequest> __Marshaller_GrpcProto_HostsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.HostsRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.HostsResponse> __Marshaller_GrpcProto_HostsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.HostsResponse.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.IsHostCollectedByMonitorRequest> __Marshaller_GrpcProto_IsHostCollectedByMonitorRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.IsHostCollectedByMonitorRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcProto.IsHostCollectedByMonitorResponse> __Marshaller_GrpcProto_IsHostCollectedByMonitorResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcProto.IsHostCollectedByMonitorResponse.Parser));

    static readonly grpc::Method<global::GrpcProto.ReportViewDataRequest, global::GrpcProto.ChunkedDataStream> __Method_GetReportViewData = new grpc::Method<global::GrpcProto.ReportViewDataRequest, global::GrpcProto.ChunkedDataStream>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetReportViewData",
        __Marshaller_GrpcProto_ReportViewDataRequest,
        __Marshaller_GrpcProto_ChunkedDataStream);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.ReportServerSettingsResponse> __Method_GetReportServerSettings = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.ReportServerSettingsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetReportServerSettings",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_GrpcProto_ReportServerSettingsResponse);

    static readonly grpc::Method<global::GrpcProto.StoredConfigurationRequest, global::GrpcProto.StoredConfigurationResponse> __Method_GetStoredConfiguration = new grpc::Method<global::GrpcProto.StoredConfigurationRequest, global::GrpcProto.StoredConfigurationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetStoredConfiguration",
        __Marshaller_GrpcProto_StoredConfigurationRequest,
        __Marshaller_GrpcProto_StoredConfigurationResponse);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.SqlConnectionInfoResponse> __Method_GetSqlConnectionInfo = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.SqlConnectionInfoResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetSqlConnectionInfo",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_GrpcProto_SqlConnectionInfoResponse);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.NetSecPolicyConfigResponse> __Method_GetNetSecPolicyConfig = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.NetSecPolicyConfigResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetNetSecPolicyConfig",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_GrpcProto_NetSecPolicyConfigResponse);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.TrustedThumbprintResponse> __Method_GetTrustedThumbprints = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.TrustedThumbprintResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetTrustedThumbprints",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_GrpcProto_TrustedThumbprintResponse);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.LicenseTypeResponse> __Method_GetLicenseType = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.LicenseTypeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetLicenseType",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_GrpcProto_LicenseTypeResponse);

    static readonly grpc::Method<global::GrpcProto.ReportRequest, global::GrpcProto.RestrictionTypeResponse> __Method_GetReportRestrictionType = new grpc::Method<global::GrpcProto.ReportRequest, global::GrpcProto.RestrictionTypeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetReportRestrictionType",
        __Marshaller_GrpcProto_ReportRequest,
        __Marshaller_GrpcProto_RestrictionTypeResponse);

    static readonly grpc::Method<global::GrpcProto.ReportWithUserSidRequest, global::GrpcProto.ReportAvailabilityResponse> __Method_CheckReportViewPermission = new grpc::Method<global::GrpcProto.ReportWithUserSidRequest, global::GrpcProto.ReportAvailabilityResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CheckReportViewPermission",
        __Marshaller_GrpcProto_ReportWithUserSidRequest,
        __Marshaller_GrpcProto_ReportAvailabilityResponse);

    static readonly grpc::Method<global::GrpcProto.ReportRequest, global::GrpcProto.VmrReportResponse> __Method_GetVmrReport = new grpc::Method<global::GrpcProto.ReportRequest, global::GrpcProto.VmrReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetVmrReport",
        __Marshaller_GrpcProto_ReportRequest,
        __Marshaller_GrpcProto_VmrReportResponse);

    static readonly grpc::Method<global::GrpcProto.LicenseReportResultRequest, global::GrpcProto.StatusResponse> __Method_WriteLicenseReport = new grpc::Method<global::GrpcProto.LicenseReportResultRequest, global::GrpcProto.StatusResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteLicenseReport",
        __Marshaller_GrpcProto_LicenseReportResultRequest,
        __Marshaller_GrpcProto_StatusResponse);

    static readonly grpc::Method<global::GrpcProto.ChunkedDataStream, global::GrpcProto.StatusResponse> __Method_WriteReportsResult = new grpc::Method<global::GrpcProto.ChunkedDataStream, global::GrpcProto.StatusResponse>(
        grpc::MethodType.ClientStreaming,
        __ServiceName,
        "WriteReportsResult",
        __Marshaller_GrpcProto_ChunkedDataStream,
        __Marshaller_GrpcProto_StatusResponse);

    static readonly grpc::Method<global::GrpcProto.TaskSessionLogWriteRequest, global::GrpcProto.StatusResponse> __Method_WriteSessionLog = new grpc::Method<global::GrpcProto.TaskSessionLogWriteRequest, global::GrpcProto.StatusResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteSessionLog",
        __Marshaller_GrpcProto_TaskSessionLogWriteRequest,
        __Marshaller_GrpcProto_StatusResponse);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.StatusResponse> __Method_SendReportsChanged = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.StatusResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SendReportsChanged",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_GrpcProto_StatusResponse);

    static readonly grpc::Method<global::GrpcProto.HostsRequest, global::GrpcProto.HostsResponse> __Method_GetHosts = new grpc::Method<global::GrpcProto.HostsRequest, global::GrpcProto.HostsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetHosts",
        __Marshaller_GrpcProto_HostsRequest,
        __Marshaller_GrpcProto_HostsResponse);

    static readonly grpc::Method<global::GrpcProto.IsHostCollectedByMonitorRequest, global::GrpcProto.IsHostCollectedByMonitorResponse> __Method_IsHostCollectedByMonitor = new grpc::Method<global::GrpcProto.IsHostCollectedByMonitorRequest, global::GrpcProto.IsHostCollectedByMonitorResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "IsHostCollectedByMonitor",
        __Marshaller_GrpcProto_IsHostCollectedByMonitorRequest,
        __Marshaller_GrpcProto_IsHostCollectedByMonitorResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.Services[2]; }
    }

    /// <summary>Base class for server-side implementations of ReportServiceProto</summary>
    [grpc::BindServiceMethod(typeof(ReportServiceProto), "BindService")]
    public abstract partial class ReportServiceProtoBase
    {
      public virtual global::System.Threading.Tasks.Task GetReportViewData(global::GrpcProto.ReportViewDataRequest request, grpc::IServerStreamWriter<global::GrpcProto.ChunkedDataStream> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.ReportServerSettingsResponse> GetReportServerSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.StoredConfigurationResponse> GetStoredConfiguration(global::GrpcProto.StoredConfigurationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.SqlConnectionInfoResponse> GetSqlConnectionInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.NetSecPolicyConfigResponse> GetNetSecPolicyConfig(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task GetTrustedThumbprints(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::IServerStreamWriter<global::GrpcProto.TrustedThumbprintResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.LicenseTypeResponse> GetLicenseType(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.RestrictionTypeResponse> GetReportRestrictionType(global::GrpcProto.ReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.ReportAvailabilityResponse> CheckReportViewPermission(global::GrpcProto.ReportWithUserSidRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.VmrReportResponse> GetVmrReport(global::GrpcProto.ReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.StatusResponse> WriteLicenseReport(global::GrpcProto.LicenseReportResultRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.StatusResponse> WriteReportsResult(grpc::IAsyncStreamReader<global::GrpcProto.ChunkedDataStream> requestStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.StatusResponse> WriteSessionLog(global::GrpcProto.TaskSessionLogWriteRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.StatusResponse> SendReportsChanged(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.HostsResponse> GetHosts(global::GrpcProto.HostsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcProto.IsHostCollectedByMonitorResponse> IsHostCollectedByMonitor(global::GrpcProto.IsHostCollectedByMonitorRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for ReportServiceProto</summary>
    public partial class ReportServiceProtoClient : grpc::ClientBase<ReportServiceProtoClient>
    {
      /// <summary>Creates a new client for ReportServiceProto</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public ReportServiceProtoClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ReportServiceProto that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public ReportServiceProtoClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected ReportServiceProtoClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected ReportServiceProtoClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual grpc::AsyncServerStreamingCall<global::GrpcProto.ChunkedDataStream> GetReportViewData(global::GrpcProto.ReportViewDataRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetReportViewData(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::GrpcProto.ChunkedDataStream> GetReportViewData(global::GrpcProto.ReportViewDataRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_GetReportViewData, null, options, request);
      }
      public virtual global::GrpcProto.ReportServerSettingsResponse GetReportServerSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetReportServerSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.ReportServerSettingsResponse GetReportServerSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetReportServerSettings, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.ReportServerSettingsResponse> GetReportServerSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetReportServerSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.ReportServerSettingsResponse> GetReportServerSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetReportServerSettings, null, options, request);
      }
      public virtual global::GrpcProto.StoredConfigurationResponse GetStoredConfiguration(global::GrpcProto.StoredConfigurationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetStoredConfiguration(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.StoredConfigurationResponse GetStoredConfiguration(global::GrpcProto.StoredConfigurationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetStoredConfiguration, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.StoredConfigurationResponse> GetStoredConfigurationAsync(global::GrpcProto.StoredConfigurationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetStoredConfigurationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.StoredConfigurationResponse> GetStoredConfigurationAsync(global::GrpcProto.StoredConfigurationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetStoredConfiguration, null, options, request);
      }
      public virtual global::GrpcProto.SqlConnectionInfoResponse GetSqlConnectionInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSqlConnectionInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.SqlConnectionInfoResponse GetSqlConnectionInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetSqlConnectionInfo, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.SqlConnectionInfoResponse> GetSqlConnectionInfoAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSqlConnectionInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.SqlConnectionInfoResponse> GetSqlConnectionInfoAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetSqlConnectionInfo, null, options, request);
      }
      public virtual global::GrpcProto.NetSecPolicyConfigResponse GetNetSecPolicyConfig(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetNetSecPolicyConfig(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.NetSecPolicyConfigResponse GetNetSecPolicyConfig(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetNetSecPolicyConfig, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.NetSecPolicyConfigResponse> GetNetSecPolicyConfigAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetNetSecPolicyConfigAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.NetSecPolicyConfigResponse> GetNetSecPolicyConfigAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetNetSecPolicyConfig, null, options, request);
      }
      public virtual grpc::AsyncServerStreamingCall<global::GrpcProto.TrustedThumbprintResponse> GetTrustedThumbprints(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetTrustedThumbprints(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::GrpcProto.TrustedThumbprintResponse> GetTrustedThumbprints(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_GetTrustedThumbprints, null, options, request);
      }
      public virtual global::GrpcProto.LicenseTypeResponse GetLicenseType(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetLicenseType(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.LicenseTypeResponse GetLicenseType(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetLicenseType, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.LicenseTypeResponse> GetLicenseTypeAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetLicenseTypeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.LicenseTypeResponse> GetLicenseTypeAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetLicenseType, null, options, request);
      }
      public virtual global::GrpcProto.RestrictionTypeResponse GetReportRestrictionType(global::GrpcProto.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetReportRestrictionType(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.RestrictionTypeResponse GetReportRestrictionType(global::GrpcProto.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetReportRestrictionType, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.RestrictionTypeResponse> GetReportRestrictionTypeAsync(global::GrpcProto.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetReportRestrictionTypeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.RestrictionTypeResponse> GetReportRestrictionTypeAsync(global::GrpcProto.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetReportRestrictionType, null, options, request);
      }
      public virtual global::GrpcProto.ReportAvailabilityResponse CheckReportViewPermission(global::GrpcProto.ReportWithUserSidRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CheckReportViewPermission(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.ReportAvailabilityResponse CheckReportViewPermission(global::GrpcProto.ReportWithUserSidRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_CheckReportViewPermission, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.ReportAvailabilityResponse> CheckReportViewPermissionAsync(global::GrpcProto.ReportWithUserSidRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CheckReportViewPermissionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.ReportAvailabilityResponse> CheckReportViewPermissionAsync(global::GrpcProto.ReportWithUserSidRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CheckReportViewPermission, null, options, request);
      }
      public virtual global::GrpcProto.VmrReportResponse GetVmrReport(global::GrpcProto.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetVmrReport(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.VmrReportResponse GetVmrReport(global::GrpcProto.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetVmrReport, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.VmrReportResponse> GetVmrReportAsync(global::GrpcProto.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetVmrReportAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.VmrReportResponse> GetVmrReportAsync(global::GrpcProto.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetVmrReport, null, options, request);
      }
      public virtual global::GrpcProto.StatusResponse WriteLicenseReport(global::GrpcProto.LicenseReportResultRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteLicenseReport(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.StatusResponse WriteLicenseReport(global::GrpcProto.LicenseReportResultRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_WriteLicenseReport, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.StatusResponse> WriteLicenseReportAsync(global::GrpcProto.LicenseReportResultRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteLicenseReportAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.StatusResponse> WriteLicenseReportAsync(global::GrpcProto.LicenseReportResultRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteLicenseReport, null, options, request);
      }
      public virtual grpc::AsyncClientStreamingCall<global::GrpcProto.ChunkedDataStream, global::GrpcProto.StatusResponse> WriteReportsResult(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteReportsResult(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncClientStreamingCall<global::GrpcProto.ChunkedDataStream, global::GrpcProto.StatusResponse> WriteReportsResult(grpc::CallOptions options)
      {
        return CallInvoker.AsyncClientStreamingCall(__Method_WriteReportsResult, null, options);
      }
      public virtual global::GrpcProto.StatusResponse WriteSessionLog(global::GrpcProto.TaskSessionLogWriteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteSessionLog(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.StatusResponse WriteSessionLog(global::GrpcProto.TaskSessionLogWriteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_WriteSessionLog, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.StatusResponse> WriteSessionLogAsync(global::GrpcProto.TaskSessionLogWriteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteSessionLogAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.StatusResponse> WriteSessionLogAsync(global::GrpcProto.TaskSessionLogWriteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteSessionLog, null, options, request);
      }
      public virtual global::GrpcProto.StatusResponse SendReportsChanged(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendReportsChanged(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.StatusResponse SendReportsChanged(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SendReportsChanged, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.StatusResponse> SendReportsChangedAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendReportsChangedAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.StatusResponse> SendReportsChangedAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SendReportsChanged, null, options, request);
      }
      public virtual global::GrpcProto.HostsResponse GetHosts(global::GrpcProto.HostsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetHosts(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.HostsResponse GetHosts(global::GrpcProto.HostsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetHosts, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.HostsResponse> GetHostsAsync(global::GrpcProto.HostsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetHostsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.HostsResponse> GetHostsAsync(global::GrpcProto.HostsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetHosts, null, options, request);
      }
      public virtual global::GrpcProto.IsHostCollectedByMonitorResponse IsHostCollectedByMonitor(global::GrpcProto.IsHostCollectedByMonitorRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsHostCollectedByMonitor(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcProto.IsHostCollectedByMonitorResponse IsHostCollectedByMonitor(global::GrpcProto.IsHostCollectedByMonitorRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_IsHostCollectedByMonitor, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.IsHostCollectedByMonitorResponse> IsHostCollectedByMonitorAsync(global::GrpcProto.IsHostCollectedByMonitorRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsHostCollectedByMonitorAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcProto.IsHostCollectedByMonitorResponse> IsHostCollectedByMonitorAsync(global::GrpcProto.IsHostCollectedByMonitorRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_IsHostCollectedByMonitor, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override ReportServiceProtoClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ReportServiceProtoClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(ReportServiceProtoBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetReportViewData, serviceImpl.GetReportViewData)
          .AddMethod(__Method_GetReportServerSettings, serviceImpl.GetReportServerSettings)
          .AddMethod(__Method_GetStoredConfiguration, serviceImpl.GetStoredConfiguration)
          .AddMethod(__Method_GetSqlConnectionInfo, serviceImpl.GetSqlConnectionInfo)
          .AddMethod(__Method_GetNetSecPolicyConfig, serviceImpl.GetNetSecPolicyConfig)
          .AddMethod(__Method_GetTrustedThumbprints, serviceImpl.GetTrustedThumbprints)
          .AddMethod(__Method_GetLicenseType, serviceImpl.GetLicenseType)
          .AddMethod(__Method_GetReportRestrictionType, serviceImpl.GetReportRestrictionType)
          .AddMethod(__Method_CheckReportViewPermission, serviceImpl.CheckReportViewPermission)
          .AddMethod(__Method_GetVmrReport, serviceImpl.GetVmrReport)
          .AddMethod(__Method_WriteLicenseReport, serviceImpl.WriteLicenseReport)
          .AddMethod(__Method_WriteReportsResult, serviceImpl.WriteReportsResult)
          .AddMethod(__Method_WriteSessionLog, serviceImpl.WriteSessionLog)
          .AddMethod(__Method_SendReportsChanged, serviceImpl.SendReportsChanged)
          .AddMethod(__Method_GetHosts, serviceImpl.GetHosts)
          .AddMethod(__Method_IsHostCollectedByMonitor, serviceImpl.IsHostCollectedByMonitor).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ReportServiceProtoBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_GetReportViewData, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::GrpcProto.ReportViewDataRequest, global::GrpcProto.ChunkedDataStream>(serviceImpl.GetReportViewData));
      serviceBinder.AddMethod(__Method_GetReportServerSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.ReportServerSettingsResponse>(serviceImpl.GetReportServerSettings));
      serviceBinder.AddMethod(__Method_GetStoredConfiguration, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.StoredConfigurationRequest, global::GrpcProto.StoredConfigurationResponse>(serviceImpl.GetStoredConfiguration));
      serviceBinder.AddMethod(__Method_GetSqlConnectionInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.SqlConnectionInfoResponse>(serviceImpl.GetSqlConnectionInfo));
      serviceBinder.AddMethod(__Method_GetNetSecPolicyConfig, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.NetSecPolicyConfigResponse>(serviceImpl.GetNetSecPolicyConfig));
      serviceBinder.AddMethod(__Method_GetTrustedThumbprints, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.TrustedThumbprintResponse>(serviceImpl.GetTrustedThumbprints));
      serviceBinder.AddMethod(__Method_GetLicenseType, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.LicenseTypeResponse>(serviceImpl.GetLicenseType));
      serviceBinder.AddMethod(__Method_GetReportRestrictionType, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.ReportRequest, global::GrpcProto.RestrictionTypeResponse>(serviceImpl.GetReportRestrictionType));
      serviceBinder.AddMethod(__Method_CheckReportViewPermission, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.ReportWithUserSidRequest, global::GrpcProto.ReportAvailabilityResponse>(serviceImpl.CheckReportViewPermission));
      serviceBinder.AddMethod(__Method_GetVmrReport, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.ReportRequest, global::GrpcProto.VmrReportResponse>(serviceImpl.GetVmrReport));
      serviceBinder.AddMethod(__Method_WriteLicenseReport, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.LicenseReportResultRequest, global::GrpcProto.StatusResponse>(serviceImpl.WriteLicenseReport));
      serviceBinder.AddMethod(__Method_WriteReportsResult, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::GrpcProto.ChunkedDataStream, global::GrpcProto.StatusResponse>(serviceImpl.WriteReportsResult));
      serviceBinder.AddMethod(__Method_WriteSessionLog, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.TaskSessionLogWriteRequest, global::GrpcProto.StatusResponse>(serviceImpl.WriteSessionLog));
      serviceBinder.AddMethod(__Method_SendReportsChanged, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcProto.StatusResponse>(serviceImpl.SendReportsChanged));
      serviceBinder.AddMethod(__Method_GetHosts, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.HostsRequest, global::GrpcProto.HostsResponse>(serviceImpl.GetHosts));
      serviceBinder.AddMethod(__Method_IsHostCollectedByMonitor, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcProto.IsHostCollectedByMonitorRequest, global::GrpcProto.IsHostCollectedByMonitorResponse>(serviceImpl.IsHostCollectedByMonitor));
    }

  }

}

#endregion Designer generated code
