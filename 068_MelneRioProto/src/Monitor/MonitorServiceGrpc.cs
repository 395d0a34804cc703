// The monitor's own service (MonitorService of Monitor/MonitorService.proto, whose descriptor holder stays out
// of the build): the one call its callers make, PrepareExportLogs (Empty in, Empty out; the monitor readies its
// logs for an export), written in the form grpc_csharp_plugin gives, with a client and a server base.
#pragma warning disable 0414, 1591
using grpc = global::Grpc.Core;

namespace MelneRio.Proto.Monitor {
  public static partial class MonitorService
  {
    static readonly string __ServiceName = global::MelneRio.Proto.Monitor.MonitorServiceCallsReflection.Descriptor.Package + ".MonitorService";

    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(
        message => global::Google.Protobuf.MessageExtensions.ToByteArray(message),
        global::Google.Protobuf.WellKnownTypes.Empty.Parser.ParseFrom);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PrepareExportLogs = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PrepareExportLogs",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);

    /// <summary>Base class for server-side implementations of MonitorService</summary>
    public abstract partial class MonitorServiceBase
    {
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> PrepareExportLogs(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for MonitorService</summary>
    public partial class MonitorServiceClient : grpc::ClientBase<MonitorServiceClient>
    {
      public MonitorServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public MonitorServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected MonitorServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PrepareExportLogsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_PrepareExportLogs, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      protected override MonitorServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new MonitorServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    public static grpc::ServerServiceDefinition BindService(MonitorServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_PrepareExportLogs, serviceImpl.PrepareExportLogs).Build();
    }
  }
}
