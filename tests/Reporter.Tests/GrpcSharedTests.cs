using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Impl;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Google.Protobuf;
using Grpc.Core;
using Grpc.Core.Interceptors;
using GrpcEmailServiceProto;
using GrpcProto;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Reporter.Tests;

public class GrpcSharedTests
{
	[Fact]
	public void ReportViewDataRequest_RoundTripsThroughParser_AndDescriptorsMatchTheirClasses()
	{
		var request = new ReportViewDataRequest
		{
			Type = ViewDataType.SubReport,
			Identity = "/Pack/Report",
			UserSid = "S-1-5-21-1",
			Parameters = { { "Scope", "All" }, { "Period", "7" } },
			SkipDataTables = true
		};

		// Generated messages compare field by field, map entries included, so equality proves a
		// lossless round trip.
		ReportViewDataRequest parsed = ReportViewDataRequest.Parser.ParseFrom(request.ToByteArray());

		Assert.Equal(request, parsed);
		Assert.Equal("All", parsed.Parameters["Scope"]);
		// The classes already present and those added reach their descriptors by index; each index
		// must name the class's own message, and JSON formatting finds every property by name.
		IMessage[] messages =
		[
			new ReportRequest(), new ReportWithUserSidRequest(), new ReportServerSettingsResponse(), parsed,
			new ChunkedDataStream(), new HostsResponse(), new IsHostCollectedByMonitorRequest(),
			new IsHostCollectedByMonitorResponse(), new StatusResponse(), new AzureServerSettings(),
			new GoogleServerSettings(), new EmailServerInfo()
		];
		// A wrong descriptor index would give another message's name here.
		Assert.All(messages, m => Assert.Equal(m.GetType().Name, m.Descriptor.Name));
		// JsonFormatter writes fields by their camelCase JSON names.
		Assert.Contains("\"skipDataTables\": true", JsonFormatter.Default.Format(parsed));
	}

	[Fact]
	public void TokenInterceptor_PassesContextWithHeaderAddedByItsFunction()
	{
		var interceptor = new GrpcClientTokenInterceptor(options =>
			options.WithHeaders(new Metadata { { "Authorization", "Bearer token-1" } }));
		// One marshaller serves both directions because request and response are the same message
		// type.
		var marshaller = Marshallers.Create((ReportRequest r) => r.ToByteArray(), ReportRequest.Parser.ParseFrom);
		var method = new Method<ReportRequest, ReportRequest>(MethodType.Unary, "GrpcProto.ReportServiceProto", "GetVmrReport", marshaller, marshaller);
		var context = new ClientInterceptorContext<ReportRequest, ReportRequest>(method, "localhost", new CallOptions());
		// The continuation records the context it was handed and echoes the request, so both the
		// forwarded options and the response can be checked.
		ClientInterceptorContext<ReportRequest, ReportRequest> seen = default;

		ReportRequest response = interceptor.BlockingUnaryCall(new ReportRequest { ReportId = 5 }, context, (req, ctx) =>
		{
			seen = ctx;
			return req;
		});

		Assert.Equal(5, response.ReportId);
		Assert.Same(method, seen.Method);
		// gRPC metadata keys are lower-cased, so the header is looked up as "authorization".
		Assert.Equal("Bearer token-1", seen.Options.Headers.GetValue("authorization"));
	}

	private sealed record Key(string Name);

	private sealed class Resource(ResourceStatus status, TimeSpan age) : ICollectableResource<object>
	{
		public bool Disposed { get; private set; }
		public Guid ScopeId { get; } = Guid.NewGuid();
		public Guid ResourceId { get; } = Guid.NewGuid();
		/// <summary>
		/// Created is time since DateTime's zero, backdated by age, so a five-minute age is already
		/// past a one-minute absolute lifetime.
		/// </summary>
		public TimeSpan Created { get; } = TimeSpan.FromTicks(DateTime.UtcNow.Ticks) - age;
		public TimeSpan Renewed => TimeSpan.Zero;
		public IReadOnlyCollection<ICollectableResource<object>> ResourcesCollection => [];
		public Task<IResourceCollectionResult> GetCollectionResult() => Task.FromResult<IResourceCollectionResult>(new CollectionResult(status));
		public Task<IResourceCollectionResult> CollectResource(CancellationToken cancellationToken) => GetCollectionResult();
		public Task<IResourceCollectionResult> WaitCollectReady(CancellationToken cancellationToken) => GetCollectionResult();
		public ICollectableResource<object> GetNestedResource(Guid resourceId) => null!;
		public object GetContext() => this;
		public void Extend() { }
		public ValueTask DisposeAsync() { Disposed = true; return ValueTask.CompletedTask; }
	}

	[Fact]
	public async Task ResourceStore_ExpiresReadyResourcePastAbsoluteLifetime_ButNeverOneStillCollecting()
	{
		await using var store = new CollectableResourceService<Key, object>(NullLogger.Instance,
			slidingExpiration: TimeSpan.FromHours(1), absoluteExpiration: TimeSpan.FromMinutes(1), outDateCheckPeriod: TimeSpan.FromHours(1));
		var oldReady = new Resource(ResourceStatus.Ready, TimeSpan.FromMinutes(5));
		var oldCollecting = new Resource(ResourceStatus.Collecting, TimeSpan.FromMinutes(5));
		var fresh = new Resource(ResourceStatus.Ready, TimeSpan.Zero);
		await store.GetResourceOrCreate(new Key("ready"), () => Task.FromResult<ICollectableResource<object>>(oldReady));
		await store.GetResourceOrCreate(new Key("collecting"), () => Task.FromResult<ICollectableResource<object>>(oldCollecting));

		Assert.Null(await store.GetResource(new Key("ready")));
		// A resource still collecting is kept past its absolute lifetime.
		Assert.Same(oldCollecting, await store.GetResource(new Key("collecting")));
		// Asking again for the expired key replaces the entry and disposes the old resource.
		Assert.Same(fresh, await store.GetResourceOrCreate(new Key("ready"), () => Task.FromResult<ICollectableResource<object>>(fresh)));
		Assert.True(oldReady.Disposed);
	}
}
