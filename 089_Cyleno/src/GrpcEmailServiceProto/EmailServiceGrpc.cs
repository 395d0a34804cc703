#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
namespace GrpcEmailServiceProto {

  public static partial class EmailServiceProto
  {
    static readonly string __ServiceName = "GrpcEmailServiceProto.EmailServiceProto";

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

    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.NewEmailServerData> __Marshaller_GrpcEmailServiceProto_NewEmailServerData = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.NewEmailServerData.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.EmailServerInfo> __Marshaller_GrpcEmailServiceProto_EmailServerInfo = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.EmailServerInfo.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.EmailServerData> __Marshaller_GrpcEmailServiceProto_EmailServerData = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.EmailServerData.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.ServerId> __Marshaller_GrpcEmailServiceProto_ServerId = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.ServerId.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.ServerSignInRequest> __Marshaller_GrpcEmailServiceProto_ServerSignInRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.ServerSignInRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.SignInRequestInfo> __Marshaller_GrpcEmailServiceProto_SignInRequestInfo = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.SignInRequestInfo.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.SignInRequestId> __Marshaller_GrpcEmailServiceProto_SignInRequestId = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.SignInRequestId.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.SignInResult> __Marshaller_GrpcEmailServiceProto_SignInResult = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.SignInResult.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.TestEmailRequest> __Marshaller_GrpcEmailServiceProto_TestEmailRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.TestEmailRequest.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.EmailSettingsInfo> __Marshaller_GrpcEmailServiceProto_EmailSettingsInfo = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.EmailSettingsInfo.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.EmailSettingsData> __Marshaller_GrpcEmailServiceProto_EmailSettingsData = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.EmailSettingsData.Parser));
    static readonly grpc::Marshaller<global::GrpcEmailServiceProto.EmailRequest> __Marshaller_GrpcEmailServiceProto_EmailRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcEmailServiceProto.EmailRequest.Parser));

    static readonly grpc::Method<global::GrpcEmailServiceProto.NewEmailServerData, global::GrpcEmailServiceProto.EmailServerInfo> __Method_CreateServer = new grpc::Method<global::GrpcEmailServiceProto.NewEmailServerData, global::GrpcEmailServiceProto.EmailServerInfo>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CreateServer",
        __Marshaller_GrpcEmailServiceProto_NewEmailServerData,
        __Marshaller_GrpcEmailServiceProto_EmailServerInfo);

    static readonly grpc::Method<global::GrpcEmailServiceProto.EmailServerData, global::GrpcEmailServiceProto.EmailServerInfo> __Method_ModifyServer = new grpc::Method<global::GrpcEmailServiceProto.EmailServerData, global::GrpcEmailServiceProto.EmailServerInfo>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ModifyServer",
        __Marshaller_GrpcEmailServiceProto_EmailServerData,
        __Marshaller_GrpcEmailServiceProto_EmailServerInfo);

    static readonly grpc::Method<global::GrpcEmailServiceProto.ServerId, global::GrpcEmailServiceProto.EmailServerInfo> __Method_CloneServer = new grpc::Method<global::GrpcEmailServiceProto.ServerId, global::GrpcEmailServiceProto.EmailServerInfo>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CloneServer",
        __Marshaller_GrpcEmailServiceProto_ServerId,
        __Marshaller_GrpcEmailServiceProto_EmailServerInfo);

    static readonly grpc::Method<global::GrpcEmailServiceProto.ServerId, global::Google.Protobuf.WellKnownTypes.Empty> __Method_DeleteServer = new grpc::Method<global::GrpcEmailServiceProto.ServerId, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteServer",
        __Marshaller_GrpcEmailServiceProto_ServerId,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::GrpcEmailServiceProto.ServerSignInRequest, global::GrpcEmailServiceProto.SignInRequestInfo> __Method_StartServerSignIn = new grpc::Method<global::GrpcEmailServiceProto.ServerSignInRequest, global::GrpcEmailServiceProto.SignInRequestInfo>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StartServerSignIn",
        __Marshaller_GrpcEmailServiceProto_ServerSignInRequest,
        __Marshaller_GrpcEmailServiceProto_SignInRequestInfo);

    static readonly grpc::Method<global::GrpcEmailServiceProto.SignInRequestId, global::GrpcEmailServiceProto.SignInResult> __Method_WaitServerSignIn = new grpc::Method<global::GrpcEmailServiceProto.SignInRequestId, global::GrpcEmailServiceProto.SignInResult>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WaitServerSignIn",
        __Marshaller_GrpcEmailServiceProto_SignInRequestId,
        __Marshaller_GrpcEmailServiceProto_SignInResult);

    static readonly grpc::Method<global::GrpcEmailServiceProto.TestEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SendTestMessage = new grpc::Method<global::GrpcEmailServiceProto.TestEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SendTestMessage",
        __Marshaller_GrpcEmailServiceProto_TestEmailRequest,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcEmailServiceProto.EmailSettingsInfo> __Method_GetSettings = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcEmailServiceProto.EmailSettingsInfo>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetSettings",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_GrpcEmailServiceProto_EmailSettingsInfo);

    static readonly grpc::Method<global::GrpcEmailServiceProto.EmailSettingsData, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetSettings = new grpc::Method<global::GrpcEmailServiceProto.EmailSettingsData, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetSettings",
        __Marshaller_GrpcEmailServiceProto_EmailSettingsData,
        __Marshaller_google_protobuf_Empty);

    static readonly grpc::Method<global::GrpcEmailServiceProto.EmailRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SendMessage = new grpc::Method<global::GrpcEmailServiceProto.EmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SendMessage",
        __Marshaller_GrpcEmailServiceProto_EmailRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of EmailServiceProto</summary>
    [grpc::BindServiceMethod(typeof(EmailServiceProto), "BindService")]
    public abstract partial class EmailServiceProtoBase
    {
      public virtual global::System.Threading.Tasks.Task<global::GrpcEmailServiceProto.EmailServerInfo> CreateServer(global::GrpcEmailServiceProto.NewEmailServerData request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcEmailServiceProto.EmailServerInfo> ModifyServer(global::GrpcEmailServiceProto.EmailServerData request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcEmailServiceProto.EmailServerInfo> CloneServer(global::GrpcEmailServiceProto.ServerId request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> DeleteServer(global::GrpcEmailServiceProto.ServerId request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcEmailServiceProto.SignInRequestInfo> StartServerSignIn(global::GrpcEmailServiceProto.ServerSignInRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcEmailServiceProto.SignInResult> WaitServerSignIn(global::GrpcEmailServiceProto.SignInRequestId request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SendTestMessage(global::GrpcEmailServiceProto.TestEmailRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::GrpcEmailServiceProto.EmailSettingsInfo> GetSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetSettings(global::GrpcEmailServiceProto.EmailSettingsData request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SendMessage(global::GrpcEmailServiceProto.EmailRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for EmailServiceProto</summary>
    public partial class EmailServiceProtoClient : grpc::ClientBase<EmailServiceProtoClient>
    {
      /// <summary>Creates a new client for EmailServiceProto</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public EmailServiceProtoClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for EmailServiceProto that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public EmailServiceProtoClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected EmailServiceProtoClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected EmailServiceProtoClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual global::GrpcEmailServiceProto.EmailServerInfo CreateServer(global::GrpcEmailServiceProto.NewEmailServerData request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CreateServer(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcEmailServiceProto.EmailServerInfo CreateServer(global::GrpcEmailServiceProto.NewEmailServerData request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_CreateServer, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.EmailServerInfo> CreateServerAsync(global::GrpcEmailServiceProto.NewEmailServerData request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CreateServerAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.EmailServerInfo> CreateServerAsync(global::GrpcEmailServiceProto.NewEmailServerData request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CreateServer, null, options, request);
      }
      public virtual global::GrpcEmailServiceProto.EmailServerInfo ModifyServer(global::GrpcEmailServiceProto.EmailServerData request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ModifyServer(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcEmailServiceProto.EmailServerInfo ModifyServer(global::GrpcEmailServiceProto.EmailServerData request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ModifyServer, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.EmailServerInfo> ModifyServerAsync(global::GrpcEmailServiceProto.EmailServerData request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ModifyServerAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.EmailServerInfo> ModifyServerAsync(global::GrpcEmailServiceProto.EmailServerData request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ModifyServer, null, options, request);
      }
      public virtual global::GrpcEmailServiceProto.EmailServerInfo CloneServer(global::GrpcEmailServiceProto.ServerId request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CloneServer(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcEmailServiceProto.EmailServerInfo CloneServer(global::GrpcEmailServiceProto.ServerId request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_CloneServer, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.EmailServerInfo> CloneServerAsync(global::GrpcEmailServiceProto.ServerId request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CloneServerAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.EmailServerInfo> CloneServerAsync(global::GrpcEmailServiceProto.ServerId request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CloneServer, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DeleteServer(global::GrpcEmailServiceProto.ServerId request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteServer(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DeleteServer(global::GrpcEmailServiceProto.ServerId request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_DeleteServer, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DeleteServerAsync(global::GrpcEmailServiceProto.ServerId request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteServerAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DeleteServerAsync(global::GrpcEmailServiceProto.ServerId request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteServer, null, options, request);
      }
      public virtual global::GrpcEmailServiceProto.SignInRequestInfo StartServerSignIn(global::GrpcEmailServiceProto.ServerSignInRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartServerSignIn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcEmailServiceProto.SignInRequestInfo StartServerSignIn(global::GrpcEmailServiceProto.ServerSignInRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_StartServerSignIn, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.SignInRequestInfo> StartServerSignInAsync(global::GrpcEmailServiceProto.ServerSignInRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartServerSignInAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.SignInRequestInfo> StartServerSignInAsync(global::GrpcEmailServiceProto.ServerSignInRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StartServerSignIn, null, options, request);
      }
      public virtual global::GrpcEmailServiceProto.SignInResult WaitServerSignIn(global::GrpcEmailServiceProto.SignInRequestId request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WaitServerSignIn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcEmailServiceProto.SignInResult WaitServerSignIn(global::GrpcEmailServiceProto.SignInRequestId request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_WaitServerSignIn, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.SignInResult> WaitServerSignInAsync(global::GrpcEmailServiceProto.SignInRequestId request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WaitServerSignInAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.SignInResult> WaitServerSignInAsync(global::GrpcEmailServiceProto.SignInRequestId request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WaitServerSignIn, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SendTestMessage(global::GrpcEmailServiceProto.TestEmailRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendTestMessage(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SendTestMessage(global::GrpcEmailServiceProto.TestEmailRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SendTestMessage, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SendTestMessageAsync(global::GrpcEmailServiceProto.TestEmailRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendTestMessageAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SendTestMessageAsync(global::GrpcEmailServiceProto.TestEmailRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SendTestMessage, null, options, request);
      }
      public virtual global::GrpcEmailServiceProto.EmailSettingsInfo GetSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::GrpcEmailServiceProto.EmailSettingsInfo GetSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetSettings, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.EmailSettingsInfo> GetSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::GrpcEmailServiceProto.EmailSettingsInfo> GetSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetSettings, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetSettings(global::GrpcEmailServiceProto.EmailSettingsData request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetSettings(global::GrpcEmailServiceProto.EmailSettingsData request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetSettings, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetSettingsAsync(global::GrpcEmailServiceProto.EmailSettingsData request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetSettingsAsync(global::GrpcEmailServiceProto.EmailSettingsData request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetSettings, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SendMessage(global::GrpcEmailServiceProto.EmailRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendMessage(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SendMessage(global::GrpcEmailServiceProto.EmailRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SendMessage, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SendMessageAsync(global::GrpcEmailServiceProto.EmailRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendMessageAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SendMessageAsync(global::GrpcEmailServiceProto.EmailRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SendMessage, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override EmailServiceProtoClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new EmailServiceProtoClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(EmailServiceProtoBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_CreateServer, serviceImpl.CreateServer)
          .AddMethod(__Method_ModifyServer, serviceImpl.ModifyServer)
          .AddMethod(__Method_CloneServer, serviceImpl.CloneServer)
          .AddMethod(__Method_DeleteServer, serviceImpl.DeleteServer)
          .AddMethod(__Method_StartServerSignIn, serviceImpl.StartServerSignIn)
          .AddMethod(__Method_WaitServerSignIn, serviceImpl.WaitServerSignIn)
          .AddMethod(__Method_SendTestMessage, serviceImpl.SendTestMessage)
          .AddMethod(__Method_GetSettings, serviceImpl.GetSettings)
          .AddMethod(__Method_SetSettings, serviceImpl.SetSettings)
          .AddMethod(__Method_SendMessage, serviceImpl.SendMessage).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, EmailServiceProtoBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_CreateServer, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcEmailServiceProto.NewEmailServerData, global::GrpcEmailServiceProto.EmailServerInfo>(serviceImpl.CreateServer));
      serviceBinder.AddMethod(__Method_ModifyServer, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcEmailServiceProto.EmailServerData, global::GrpcEmailServiceProto.EmailServerInfo>(serviceImpl.ModifyServer));
      serviceBinder.AddMethod(__Method_CloneServer, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcEmailServiceProto.ServerId, global::GrpcEmailServiceProto.EmailServerInfo>(serviceImpl.CloneServer));
      serviceBinder.AddMethod(__Method_DeleteServer, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcEmailServiceProto.ServerId, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.DeleteServer));
      serviceBinder.AddMethod(__Method_StartServerSignIn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcEmailServiceProto.ServerSignInRequest, global::GrpcEmailServiceProto.SignInRequestInfo>(serviceImpl.StartServerSignIn));
      serviceBinder.AddMethod(__Method_WaitServerSignIn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcEmailServiceProto.SignInRequestId, global::GrpcEmailServiceProto.SignInResult>(serviceImpl.WaitServerSignIn));
      serviceBinder.AddMethod(__Method_SendTestMessage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcEmailServiceProto.TestEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SendTestMessage));
      serviceBinder.AddMethod(__Method_GetSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::GrpcEmailServiceProto.EmailSettingsInfo>(serviceImpl.GetSettings));
      serviceBinder.AddMethod(__Method_SetSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcEmailServiceProto.EmailSettingsData, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetSettings));
      serviceBinder.AddMethod(__Method_SendMessage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcEmailServiceProto.EmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SendMessage));
    }

  }

}

#endregion Designer generated code
