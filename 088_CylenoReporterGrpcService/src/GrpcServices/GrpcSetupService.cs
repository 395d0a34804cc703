/*
 * Handles setup-time gRPC calls: a connection test that does nothing, storing the report viewer
 * URI through IReportViewLinkManager, and recording the Web gRPC client certificate PEM in
 * ReporterSettings.
 */
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Serilog;
using SelvoVio;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.GrpcService.GrpcServices
{
    class GrpcSetupService : GrpcProto.GrpcSetupProto.GrpcSetupProtoBase
    {
        static readonly ILogger Log = Cyleno.StructuredLogging.LogProvider.GetLogger(null);

        readonly IReportViewLinkManager _reportViewLinkManager;

        public GrpcSetupService(IReportViewLinkManager reportViewLinkManager)
        {
            _reportViewLinkManager = reportViewLinkManager;
        }

        // Unary
        public override async Task<Empty> TestConnection(Empty request, ServerCallContext context)
        {
            // The empty reply alone confirms that the call reached this service.
            return new Empty();
        }

        public override async Task<Empty> WriteReportRendererUri(GrpcProto.ReportRendererUriRequest request, ServerCallContext context)
        {
            await _reportViewLinkManager.SetReportViewerUri(request.RendererUri);
            return new Empty();
        }

        public override async Task<Empty> SetWebGrpcClientAuthCert(GrpcProto.WebGrpcClientAuthCertRequest request, ServerCallContext context)
        {
            // The PEM is split by SplitToMultistring and stored in a static setting, so the value
            // is shared across the process rather than tied to this service instance.
            ReporterSettings.WebGrpcClientCertificatePem = request.CertPem.SplitToMultistring();
            return new Empty();
        }

    }
}
