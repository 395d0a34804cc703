using System;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using GrpcReporterProto;
using MelneRio.Proto;
using MelneRio.Proto.Monitor;
using Xunit;

namespace Reporter.Tests;

public class MelneRioProtoTests
{
	/// <summary>The controller side of the monitor, as 096's MonitorGrpcControllerAccessor reaches it.</summary>
	private sealed class Controller : MonitorControllerService.MonitorControllerServiceBase
	{
		public override Task<GeneralTaskStatus> GetGeneralTaskStatus(HostId request, ServerCallContext context)
			=> Task.FromResult(new GeneralTaskStatus
			{
				HostId = request,
				HostName = "bp" + request.Id,
				CollectionStatuses =
				{
					new TaskCollectionStatus
					{
						CollectionName = "Jobs", LastStatus = "Success",
						LastFinishedUtc = new MelneRio.Proto.Monitor.DateTime { Value = Timestamp.FromDateTime(new System.DateTime(2024, 5, 1, 8, 30, 0, DateTimeKind.Utc)) }
					},
					new TaskCollectionStatus { CollectionName = "Sessions" }
				}
			});
	}

	[Fact]
	public async Task ControllerClient_RoundTripsGeneralTaskStatusThroughGrpcServer()
	{
		var server = new Server
		{
			Services = { MonitorControllerService.BindService(new Controller()) },
			Ports = { new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure) }
		};
		// The server binds port 0, and BoundPort then reports the port actually chosen.
		server.Start();
		var channel = new Channel("127.0.0.1", server.Ports.Single().BoundPort, ChannelCredentials.Insecure);
		try
		{
			var client = new MonitorControllerService.MonitorControllerServiceClient(channel);
			// The deadline makes a hung server fail the call instead of blocking the test.
			GeneralTaskStatus status = await client.GetGeneralTaskStatusAsync(new HostId { Id = 42 }, deadline: System.DateTime.UtcNow.AddSeconds(20));

			Assert.Equal(42, status.HostId.Id);
			Assert.Equal("bp42", status.HostName);
			// An unset message field comes back as null, hence the null-conditional access.
			Assert.Equal(new System.DateTime(2024, 5, 1, 8, 30, 0, DateTimeKind.Utc), status.CollectionStatuses[0].LastFinishedUtc?.Value.ToDateTime());
			// LastStatus is optional: presence survives the wire, so an unset status stays apart from "".
			Assert.True(status.CollectionStatuses[0].HasLastStatus);
			Assert.False(status.CollectionStatuses[1].HasLastStatus);
			Assert.Null(status.CollectionStatuses[1].LastFinishedUtc);
			// A method the server does not override answers Unimplemented.
			var error = await Assert.ThrowsAsync<RpcException>(async () => await client.IsHostCollectedForReporterAsync(new HostId { Id = 1 }));
			Assert.Equal(StatusCode.Unimplemented, error.StatusCode);
		}
		finally
		{
			// Both shutdowns sit in finally, so a failed assertion does not leave the server
			// running.
			await channel.ShutdownAsync();
			await server.ShutdownAsync();
		}
	}

	[Fact]
	public void EnumDescriptor_IsBuilt_AndReporterMessagesResolveTheirEnumFieldsInIt()
	{
		FileDescriptor enums = MelneRioEnumReflection.Descriptor;
		Assert.NotNull(enums);
		Assert.Equal(typeof(OneAgentSummaryState), enums.FindTypeByName<EnumDescriptor>("OneAgentSummaryState").ClrType);
		Assert.Equal(typeof(BpEventId), enums.FindTypeByName<EnumDescriptor>("BpEventId").ClrType);

		// 089's reporter file imports the enum file; its messages initialise only if the import resolves.
		var data = new OneAgentSummaryData { ServerSummaryState = OneAgentSummaryState.Yellow };
		FieldDescriptor field = OneAgentSummaryData.Descriptor.Fields.InFieldNumberOrder().Single(f => f.PropertyName == "ServerSummaryState");
		Assert.Same(enums.FindTypeByName<EnumDescriptor>("OneAgentSummaryState"), field.EnumType);
		Assert.Equal(data, OneAgentSummaryData.Parser.ParseFrom(data.ToByteArray()));
		// The JSON formatter writes enum values by their proto names.
		Assert.Contains("OneAgentSummaryState_Yellow", JsonFormatter.Default.Format(data));
	}
}
