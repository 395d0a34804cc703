/*
 * Serves the reporting side over gRPC. It returns settings, connection data, license facts and
 * access checks as unary replies, and it streams report view data out in chunks. It also takes
 * rendered report results and session logs back in and hands them to scheduled job instances or
 * the database. Outbound view data goes from MakeReportViewData through MakeReportDataChunks,
 * which splits it into numbered chunks of at most MaxGrpcReportBlockLenght bytes. The inbound
 * WriteReportsResult does the reverse: it groups streamed chunks by type and group id, then
 * rebuilds each file with ExtractReportResults and ExtractFileData. The Write* and
 * SendReportsChanged handlers catch every exception and report it as an Error status, not as a
 * gRPC fault.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using GrpcProto;
using Grpc.Core;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using SelvoVio;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.DeploymentProjects;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Tasks.Jobs;
using Cyleno.StructuredLogging;
using ILogger = Serilog.ILogger;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Hosts;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using LicenseType = Cyleno.Reporter.Shared.Enums.LicenseType;
using RestrictionType = Cyleno.Reporter.Shared.Enums.RestrictionType;
using DbPriority = Cyleno.Reporter.Shared.Enums.DbPriority;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Tasks;

namespace Cyleno.Reporter.GrpcService.GrpcServices
{
   /// <summary>
   /// gRPC service implementation whose handlers each work on their own; the only state it holds is
   /// the injected collaborators, and each database handler opens and disposes its own
   /// ReporterDbContext.
   /// </summary>
   internal class ReportDataService : GrpcProto.ReportServiceProto.ReportServiceProtoBase
   {
      /// <summary>
      ///    The maximum length of a block for GRPC server
      /// </summary>
      private const int MaxGrpcReportBlockLenght = 1024 * 1024 * 2;

      /// <summary>
      /// Collaborators are assigned once in the constructor and never replaced, so the handlers
      /// share them read-only.
      /// </summary>
      private readonly ILogger _logger;
      private readonly IScheduler _scheduler;
      private readonly ILicenseInformationService _licenseInformationService;
      private readonly IReportViewDataManager _reportViewDataManager;
      private readonly IMelneRioReportService _melneRioReportService;
      private readonly IConfigurationStore _configurationStore;
      private readonly IMonitorAccessor _monitorAccessor;
      private readonly IMonitorHostAccessor _monitorHostsAccessor;
      private readonly IMonitorControllerAccessor _monitorControllerAccessor;

      public ReportDataService(ILogger logger, IScheduler scheduler, 
         ILicenseInformationService licenseInformationService, IReportViewDataManager reportViewDataManager,
         IMelneRioReportService melneRioReportService, IConfigurationStore configurationStore, 
         IMonitorAccessor monitorAccessor, IMonitorHostAccessor monitorHostsAccessor, IMonitorControllerAccessor monitorControllerAccessor)
      {
         _logger = logger;
         _scheduler = scheduler;
         _licenseInformationService = licenseInformationService;
         _reportViewDataManager = reportViewDataManager;
         _melneRioReportService = melneRioReportService;
         _configurationStore = configurationStore;
         _monitorAccessor = monitorAccessor;
         _monitorHostsAccessor = monitorHostsAccessor;
         _monitorControllerAccessor = monitorControllerAccessor;
      }

      /// <summary>
      /// Server-streaming handler that first checks the license, then builds the full view data and
      /// writes it as a sequence of ChunkedDataStream messages that the client reassembles by
      /// ChunkGroupId and ChunkId.
      /// </summary>
      public override async Task GetReportViewData(
         ReportViewDataRequest request, IServerStreamWriter<ChunkedDataStream> responseStream, ServerCallContext context)
      {
         // Runs before any data is built, so an unlicensed call fails without doing report work.
         await _licenseInformationService.CheckLicenseAsyncAndThrow(context.CancellationToken);

         ReportViewData reportViewData = await MakeReportViewData(request, context);
         int chunksCount = 0;
         // MakeReportDataChunks is an iterator, so each chunk is produced just before it is
         // written rather than all being held in memory at once.
         foreach (ChunkedDataStream reportDataChunk in MakeReportDataChunks(reportViewData))
         {
            chunksCount++;
            await responseStream.WriteAsync(reportDataChunk);
         }

         _logger.Info($"Prepare '{chunksCount}' report blocks");
      }

      public override async Task<ReportServerSettingsResponse> GetReportServerSettings(Empty request, ServerCallContext callContext)
      {
         // The settings row may be missing, so every field below uses a null-conditional read with
         // a fallback value.
         ServerSetting serverSetting = await GetReportServerSettings();

         _logger.Info("Create server settings response");
         return new ReportServerSettingsResponse
         {
            ReporterMachineName = ReporterSettings.LocalMachineName.EmptyToNull() ?? HostNameUtils.GetLocalMachineName(),
            ReportServerUri = serverSetting?.Ssrsuri ?? string.Empty,
            ReportServerUsername = serverSetting?.SsrsidentityUserName ?? string.Empty,
            ReportServerPassword = serverSetting?.SsrsidentityPassword ?? string.Empty,
            ReportServerEnabled = serverSetting?.Ssrsenabled ?? false,
            ReportServerTimeoutSec =
               serverSetting?.Ssrstimeout ?? (int)ReporterSettings.SqlCommandTimeout.ToTimeSpan().TotalSeconds,
            CheckSsrsDbConnection = ReporterSettings.CheckSsrsDbConnection
         };
      }

      public override async Task<StoredConfigurationResponse> GetStoredConfiguration(
         StoredConfigurationRequest request, ServerCallContext callContext)
      {
         _logger.Info("Create stored configuration response");
         return new StoredConfigurationResponse
         {
            ConfigurationJson = _configurationStore.GetConfiguration(request.StoreKey)
         };
      }

      public override async Task<SqlConnectionInfoResponse> GetSqlConnectionInfo(Empty request, ServerCallContext callContext)
      {
         // Both values come from static settings; the request carries no input.
         string sqlConnectionString = LazyDbOptions<ReporterDbContext>.GetConnectionString();
         bool integratedSecurityUsed = !CommonSettings.DatabaseSqlAuth;

         _logger.Info("Create sql connection info response");
         return new SqlConnectionInfoResponse
         {
            ConnectionString = sqlConnectionString.Replace("Encrypt=Strict", "Encrypt=True"),
            IntegratedSecurity = integratedSecurityUsed,
            Username = !integratedSecurityUsed ? CommonSettings.DatabaseLogin : string.Empty,
            Password = !integratedSecurityUsed ? CommonSettings.DatabasePassword : string.Empty
         };
      }

      /// <summary>
      /// Enum settings are cast to int because the response carries them as plain integers; the
      /// receiver has to map the numbers back to the same enum definitions.
      /// </summary>
      public override async Task<NetSecPolicyConfigResponse> GetNetSecPolicyConfig(Empty request, ServerCallContext callContext)
      {
         bool useSystemWebProxy = CommonSettings.UseSystemWebProxy;
         var sslProtocols = (int)CommonSettings.SslProtocols;
         bool ignoreSslErrors = CommonSettings.IgnoreSslErrors;
         bool ignoreCylenoSslErrors = CommonSettings.IgnoreCylenoSslErrors;
         var sslRevocationMode = (int)CommonSettings.SslRevocationMode;
         var vbrSslRevocationMode = (int)CommonSettings.CylenoSslRevocationMode;

         return new NetSecPolicyConfigResponse
         {
            UseSystemWebProxy = useSystemWebProxy,

            SslProtocols = sslProtocols,
            IgnoreSslErrors = ignoreSslErrors,
            IgnoreCylenoSslErrors = ignoreCylenoSslErrors,

            SslRevocationMode = sslRevocationMode,
            CylenoSslRevocationMode = vbrSslRevocationMode
         };
      }

      public override async Task GetTrustedThumbprints(
         Empty request, IServerStreamWriter<TrustedThumbprintResponse> responseStream, ServerCallContext callContext)
      {
         await using var context = new ReporterDbContext();
         // ToArrayAsync loads all rows before the projection, so the Base64 decoding runs in
         // memory and not in SQL; a stored thumbprint that is not valid Base64 makes
         // Convert.FromBase64String throw and fails the whole call.
         IEnumerable<TrustedThumbprintResponse> thumbprintResponses = (await context.TrustedSslCert.ToArrayAsync())
            .Select(c => new
            {
               c.Host,
               c.Port,
               Thumbprint = Convert.FromBase64String(c.Thumbprint)
            })
            .Select(dto => new TrustedThumbprintResponse
            {
               HostName = dto.Host,
               Port = dto.Port,
               Thumbprint = ByteString.CopyFrom(dto.Thumbprint, 0, dto.Thumbprint.Length)
            });

         // Writes the responses one by one in query order on the server stream.
         await responseStream.WriteAllAsync(thumbprintResponses);
      }

      public override async Task<LicenseTypeResponse> GetLicenseType(Empty request, ServerCallContext callContext)
      {
         // Maps the internal license enum to the proto enum; a value with no mapping throws
         // instead of being sent as a default.
         OperationModeInformation licenseInfo = await _licenseInformationService.GetLicenseInfo(callContext.CancellationToken);
         return new LicenseTypeResponse
         {
            License = licenseInfo.LicenseType switch
            {
               LicenseType.None => GrpcProto.License.None,
               LicenseType.Standard => GrpcProto.License.Standard,
               LicenseType.Developer => GrpcProto.License.Developer,
               _ => throw new ArgumentOutOfRangeException()
            }
         };
      }

      public override async Task<RestrictionTypeResponse> GetReportRestrictionType(
         ReportRequest request, ServerCallContext callContext)
      {
         // RestrictionType.None maps to Allowed, so "no restriction" reaches the client as an
         // explicit permission; any unmapped value throws.
         RestrictionsInfo restrictionsInfo = await _licenseInformationService.GetReportRestrictionsInfoAsync(
            request.ReportId, callContext.CancellationToken);

         return new RestrictionTypeResponse
         {
            RestrictionType = restrictionsInfo.RestrictionType switch
            {
               RestrictionType.ExceedsLicenseObjectsLimit => GrpcProto.RestrictionType.ExceededLicenseObjectsLimit,
               RestrictionType.NotPresentedInLicense => GrpcProto.RestrictionType.NotPresentedInLicense,
               RestrictionType.NotIncludedInLicense => GrpcProto.RestrictionType.NotIncludedInLicense,
               RestrictionType.None => GrpcProto.RestrictionType.Allowed,
               RestrictionType.Unknown => GrpcProto.RestrictionType.Unknown,
               _ => throw new ArgumentOutOfRangeException(nameof(restrictionsInfo.RestrictionType), restrictionsInfo.RestrictionType, "Unknown restriction type")
            }
         };
      }

      public override async Task<ReportAvailabilityResponse> CheckReportViewPermission(
         ReportWithUserSidRequest request, ServerCallContext callContext)
      {
         // The authenticated principal comes from the call's user state under the "user" key;
         // GetUserId falls back to the default admin id when it yields no user id.
         var claimPrincipal = (ClaimsPrincipal)callContext.UserState["user"];
         int? userId = GetUserId(claimPrincipal);
         int? sharedReportId = GetSharedReportId(claimPrincipal);

         await using var reporterContext = new ReporterDbContext();
         // Only users that are not marked deleted are matched; SingleOrDefaultAsync throws if more
         // than one live user has the id.
         var user = await reporterContext.CommonUsers
            .AsNoTracking()
            .Where(u => u.Deleted == null)
            .Select(u => new
            {
               u.Id,
               u.DisplayName,
               u.Sid,
               u.RoleType
            })
            .SingleOrDefaultAsync(u => u.Id == userId);
         // A missing or deleted user surfaces as ObjectNotFoundException with a 404 code, not as
         // an RpcException like the cases below.
         if (user == null)
            throw new ObjectNotFoundException($"User with ID \"{userId}\" not found", 404);

         var permissions = new UserPermissionContext(user.Id, user.DisplayName, user.Sid, user.RoleType);

         bool isAvailable;
         // Each view type checks a different entity: a report, a template extension item, or the
         // shared deployment project template.
         switch (request.Type)
         {
            case ViewDataType.Report:
               // The definition, its extension item and module are loaded with the report, so
               // AllowReportAccess gets them populated.
               RsReport report = await reporterContext.RsReports
                  .Include(r => r.RsReportDefinition)
                     .ThenInclude(d => d.ExtensionItem)
                        .ThenInclude(i => i.ExtensionModule)
                  .SingleOrDefaultAsync(r => r.Id == request.Identity);
               if (report == null)
                  throw new RpcException(
                     new Status(StatusCode.NotFound, $"Report with ID \"{request.Identity}\" not found"));

               // The shared report id from the claims is passed so access granted through a shared
               // link is checked as well.
               isAvailable = await ReporterEntitiesAccessControl.AllowReportAccess(
                  report, permissions, sharedReportId, true);
               break;

            case ViewDataType.Template:
               ExtensionItem extensionItem = await reporterContext.ExtensionItems
                  .AsNoTracking()
                  .Include(i => i.ExtensionModule)
                  .SingleOrDefaultAsync(i => i.Id == request.Identity);
               if (extensionItem == null)
                  throw new RpcException(new Status(
                     StatusCode.NotFound,
                     $"Report template with ID \"{request.Identity}\" does not exist in specified report pack"));

               isAvailable = PermissionChecker.CanGetReportTemplate(permissions, extensionItem);
               break;

            // The deployment project itself is only checked for existence; the permission decision
            // uses the single deployment project template found by
            // TemplateIdentities.DeploymentProjectGuid.
            case ViewDataType.DeploymentProject:
               var deploymentProject = await reporterContext.DeploymentProjects
                  .AsNoTracking()
                  .Select(p => new { p.Id })
                  .SingleOrDefaultAsync(p => p.Id == request.Identity);
               if (deploymentProject == null)
                  throw new RpcException(
                     new Status(StatusCode.NotFound, $"Deployment project with ID \"{request.Identity}\" not found"));

               RsReportDefinition deploymentProjectReportDefinition = await reporterContext.RsReportDefinitions
                  .AsNoTracking()
                  .Include(i => i.ExtensionItem)
                     .ThenInclude(i => i.ExtensionModule)
                  .SingleOrDefaultAsync(t => t.Uid == TemplateIdentities.DeploymentProjectGuid);
               if (deploymentProjectReportDefinition == null)
                  throw new RpcException(
                     new Status(StatusCode.NotFound, $"Deployment project template with ID \"{TemplateIdentities.DeploymentProjectGuid}\" not found"));

               isAvailable = PermissionChecker.CanGetReportTemplate(permissions, deploymentProjectReportDefinition.ExtensionItem);
               break;

            // These three types pass with no per-user check.
            case ViewDataType.LicenseReport:
            case ViewDataType.SubReport:
            case ViewDataType.SubLicenseReport:
               isAvailable = true;
               break;

            default:
               throw new ArgumentOutOfRangeException(nameof(request.Type), request.Type, "Unknown view data type.");
         }

         return new ReportAvailabilityResponse
         {
            IsAvailable = isAvailable
         };
      }

      public override async Task<VmrReportResponse> GetVmrReport(ReportRequest request, ServerCallContext callContext)
      {
         _logger.Info($"Get Vmr report with ID '{request.ReportId}'");
         // Passes null as the second argument; only the first returned report is mapped, and an
         // empty list gives a null response.
         List<VmrReportDto> reportModels = await _melneRioReportService.GetVmrReports(request.ReportId, null, cancellationToken: callContext.CancellationToken);
         _logger.Info("Create Vmr report response");
         return reportModels.Select(CreateVmrReportResponse).FirstOrDefault();
      }

      public override async Task<StatusResponse> WriteLicenseReport(
         LicenseReportResultRequest request, ServerCallContext callContext)
      {
         try
         {
            _logger.Info($"Find session task '{request.TaskSessionId}'");
            // The cast throws InvalidCastException if the session's task is not a
            // JobLicenseReport; the catch below turns that into an Error status.
            var jobLicenseReport = (JobLicenseReport)await _scheduler.FindSessionTaskInstance(request.TaskSessionId);

            jobLicenseReport.Result = new LicenseReportDto
            {
               CreationDate = DateTimeOffset.TryParse(request.CreationDate, out DateTimeOffset outCreationDate)
               ? outCreationDate : DateTimeOffset.MinValue,
               ReportExcelData = request.ExcelData?.ToArray(),
               ReportPdfData = request.PdfData?.ToArray()
            };

            _logger.Info("Create license report response");
            return new StatusResponse
            {
               ReturnCode = ReturnResultType.NoErrors
            };
         }
         catch (Exception e)
         {
            _logger.FunctionError(e, nameof(WriteLicenseReport));
            return new StatusResponse
            {
               ReturnCode = ReturnResultType.Error
            };
         }
      }

      public override async Task<StatusResponse> WriteReportsResult(
         IAsyncStreamReader<ChunkedDataStream> requestStream, ServerCallContext callContext)
      {
         try
         {
            // The whole client stream is read into memory before anything is processed, then split
            // by ChunkType.
            IEnumerable<IGrouping<GrpcProto.ChunkedDataStream.Types.StreamChunkType, GrpcProto.ChunkedDataStream>> chunksGroups =
               (await requestStream.ToListAsync()).GroupBy(c => c.ChunkType);
            IEnumerable<GrpcProto.ChunkedDataStream> headerChunks = null;
            IEnumerable<GrpcProto.ChunkedDataStream> contentChunks = null;
            foreach (var chunkGroup in chunksGroups)
            {
               switch (chunkGroup?.Key)
               {
                  case null:
                     break;
                  // TemplateResult chunks carry one JSON ReportResultDataDto header per group;
                  // TemplateFileData chunks carry the exported file bytes.
                  case ChunkedDataStream.Types.StreamChunkType.TemplateResult:
                     headerChunks = chunkGroup;
                     break;
                  case ChunkedDataStream.Types.StreamChunkType.TemplateFileData:
                     contentChunks = chunkGroup;
                     break;
                  // Any other chunk type aborts the write with an Error status.
                  default: throw new ArgumentOutOfRangeException(nameof(chunkGroup.Key));
               }
            }

            // Both kinds must be present; a stream with headers but no file data, or the reverse,
            // is rejected.
            if (headerChunks is null)
               throw new InvalidDataException(nameof(headerChunks));
            if (contentChunks is null)
               throw new InvalidDataException(nameof(contentChunks));

            // Headers are keyed by ChunkGroupId, which links each header to its file chunks.
            IDictionary<int, ReportResultDataDto> reportResult = ExtractReportResults(headerChunks);
            int sessionId = 0;
            // GroupBy keeps first-appearance order. For example, with headers for groups 1 and 2
            // and content for groups 1, 2 and 3, group 3's bytes are dropped and sessionId comes
            // from group 2's header.
            foreach (IGrouping<int, ChunkedDataStream> templateExportedFileGroup in contentChunks.GroupBy(c => c.ChunkGroupId))
            {
               int chunkGroupId = templateExportedFileGroup.Key;
               // Rebuilt for every content group, including groups without a matching header.
               byte[] fileBytes = ExtractFileData(templateExportedFileGroup);

               if (reportResult.TryGetValue(chunkGroupId, out ReportResultDataDto exportedFileInfo))
               {
                  exportedFileInfo.FileBytes = fileBytes;
                  sessionId = exportedFileInfo.SessionId;
               }
            }

            if (reportResult is null)
               throw new BadRequestException("Failed to schedule the report");

            _logger.Info($"Find session task '{sessionId}'");
            // sessionId stays 0 when no content group matched a header, and that value is what
            // gets looked up.
            IScheduleTaskInstance scheduleTaskInstance = await _scheduler.FindSessionTaskInstance(sessionId);

            // The same result collection is accepted by single-report and folder jobs; any other
            // task type is rejected.
            switch (scheduleTaskInstance)
            {
               case JobReporting jobReporting:
                  // Assigns every header entry, including ones whose FileBytes were never filled.
                  jobReporting.Result = reportResult.Values;
                  break;
               case JobReportingFolder jobReportingFolder:
                  jobReportingFolder.Result = reportResult.Values;
                  break;
               default:
                  throw new BadRequestException($"Unable cast {scheduleTaskInstance?.GetType().Name} to {nameof(JobReporting)} or {nameof(JobReportingFolder)}");
            }

            _logger.Info("Create report result response");
            return new StatusResponse { ReturnCode = ReturnResultType.NoErrors };
         }
         catch (Exception ex)
         {
            _logger.FunctionError(ex, nameof(WriteReportsResult));
            return new StatusResponse { ReturnCode = ReturnResultType.Error };
         }
      }

      public override async Task<StatusResponse> WriteSessionLog(TaskSessionLogWriteRequest request, ServerCallContext callContext)
      {
         try
         {
            int logEventLevel = request.LogEventLevel;
            string levelText = request.LevelText;
            string message = request.Message;
            // The numeric level is cast straight to Serilog's LogEventLevel and also logged as the
            // Level property, while levelText is used only in the stored row.
            Serilog.Log.Write((Serilog.Events.LogEventLevel)logEventLevel, "Session log: [{Level}] {Message}", request.LogEventLevel, message);

            // Uses a low-priority context for this frequent write.
            await using var reporterContext = new ReporterDbContext(DbPriority.Low, null);
            var log = new TaskSessionLog
            {
               SessionId = request.SessionId,
               LogDateTime = DateTime.UtcNow,
               Details = $"{levelText}: {message}"
            };

            await reporterContext.TaskSessionLogs.AddAsync(log);
            await reporterContext.SaveChangesAsync();

            _logger.Info("Create write session log response");
            return new StatusResponse { ReturnCode = ReturnResultType.NoErrors };
         }
         catch (Exception ex)
         {
            _logger.FunctionError(ex, nameof(WriteSessionLog));
            return new StatusResponse { ReturnCode = ReturnResultType.Error };
         }
      }

      public override async Task<StatusResponse> SendReportsChanged(Empty request, ServerCallContext callContext)
      {
         try
         {
            // Passes the change notice on to the monitor accessor; failures become an Error
            // status.
            await _monitorAccessor.SendReportsChanged();

            return new StatusResponse { ReturnCode = ReturnResultType.NoErrors };
         }
         catch (Exception ex)
         {
            _logger.FunctionError(ex, nameof(SendReportsChanged));
            return new StatusResponse { ReturnCode = ReturnResultType.Error };
         }
      }

      public override async Task<HostsResponse> GetHosts(HostsRequest request, ServerCallContext callContext)
      {
         List<HostInfo> hosts = await _monitorHostsAccessor.GetHostAsync(request.Infrastructure);
         var result = new HostsResponse();
         // The host type enum is sent as an int, like the security settings above.
         result.Hosts.Add(hosts.Select(s => new HostsResponse.Types.HostItem { Name = s.Name, Type = (int)s.Type, HostId = s.HostId }));
         return result;
      }

      public override async Task<IsHostCollectedByMonitorResponse> IsHostCollectedByMonitor(IsHostCollectedByMonitorRequest request, ServerCallContext callContext)
      {
         // The integer status from the controller accessor is passed through unchanged.
         int status = await _monitorControllerAccessor.IsHostCollectedForReporter(request.HostId, callContext.CancellationToken);

         return new IsHostCollectedByMonitorResponse { Status = status };
      }

      private async Task<ReportViewData> MakeReportViewData(ReportViewDataRequest request, ServerCallContext context)
      {
         // The client address comes from a RemoteAddress header matched without regard to case;
         // when it is absent, null is passed on as device info.
         Metadata.Entry deviceInfo = context.RequestHeaders.FirstOrDefault(h => string.Equals(h.Key, "RemoteAddress", StringComparison.OrdinalIgnoreCase));
         CancellationToken cancellationToken = context.CancellationToken;
         try
         {
            // Report, template and deployment project identities must be numeric or int.Parse
            // throws; sub and license reports use the identity string as is, and SubLicenseReport
            // differs from SubReport only by passing true.
            return request.Type switch
            {
               ViewDataType.Report => await _reportViewDataManager.ViewReport(int.Parse(request.Identity), request.UserSid, deviceInfo?.Value, request.SkipDataTables, request.IsSchedule, cancellationToken),
               ViewDataType.Template => await _reportViewDataManager.ViewTemplate(int.Parse(request.Identity), request.ParametersKey, request.UserSid, deviceInfo?.Value, request.SkipDataTables, request.IsSchedule, cancellationToken),
               ViewDataType.DeploymentProject => await _reportViewDataManager.ViewDeploymentProject(int.Parse(request.Identity), request.UserSid, deviceInfo?.Value, request.SkipDataTables, cancellationToken),
               ViewDataType.SubReport => await _reportViewDataManager.ViewSubReport(request.Identity, request.Parameters.ToDictionary(k => k.Key, v => v.Value), false, request.UserSid, deviceInfo?.Value, request.SkipDataTables, cancellationToken),
               ViewDataType.SubLicenseReport => await _reportViewDataManager.ViewSubReport(request.Identity, request.Parameters.ToDictionary(k => k.Key, v => v.Value), true, request.UserSid, deviceInfo?.Value, request.SkipDataTables, cancellationToken),
               ViewDataType.LicenseReport => await _reportViewDataManager.ViewLicenseReport(request.Identity, deviceInfo?.Value, cancellationToken),
               _ => throw new ArgumentOutOfRangeException(nameof(request.Type), request.Type, "Unknown view data type."),
            };
         }
         catch (Exception ex)
         {
            // Logged here and rethrown so the gRPC layer still sees the original failure.
            _logger.Error(ex, "Cannot generate report view data");
            throw;
         }
      }

      /// <summary>
      /// Null strings are replaced with empty ones because protobuf string setters throw on null.
      /// </summary>
      private static VmrReportResponse CreateVmrReportResponse(VmrReportDto reportModel)
      {
         return new VmrReportResponse
         {
            Id = reportModel.Id,
            Name = reportModel.Name ?? string.Empty,
            Description = reportModel.Description ?? string.Empty,
            RootIdsXml = reportModel.RootIdsXml ?? string.Empty,
            BusinessViewXml = reportModel.BusinessViewXml ?? string.Empty,
            Visio = reportModel.Visio,
            IncludeVms = reportModel.IncludeVms,
            MultiPath = reportModel.Multipath,
            MultiPathVisio = reportModel.MultipathVisio,
            RawDataAnalysis = reportModel.RawDataAnalysis,
            RestrictedByLicense = reportModel.RestrictedByLicense
         };
      }

      /// <summary>
      /// SingleOrDefaultAsync throws InvalidOperationException when more than one settings row
      /// exists; that is wrapped as InvalidServerSettingsException, while zero rows gives null.
      /// </summary>
      private async Task<ServerSetting> GetReportServerSettings()
      {
         try
         {
            await using var reporterContext = new ReporterDbContext();
            return await reporterContext.ServerSettings.AsNoTracking().SingleOrDefaultAsync();
         }
         catch (InvalidOperationException invalidException)
         {
            throw new InvalidServerSettingsException(invalidException);
         }
      }

      /// <summary>
      /// Falls back to the default admin's id when there is no principal or it yields no user id.
      /// </summary>
      private static int? GetUserId(ClaimsPrincipal claimIdentity)
         => claimIdentity?.TryGetUserId() ?? ReporterDbContext.DefaultAdmin.Id;

      /// <summary>
      /// Yields null when the SharedReportId claim is missing or not an integer.
      /// </summary>
      private static int? GetSharedReportId(ClaimsPrincipal claimIdentity)
         => int.TryParse(claimIdentity?.FindFirst("SharedReportId")?.Value, out int id) ? id : null;

      /// <summary>
      /// ChunkId runs from 1 across the whole stream, and ChunkGroupId 1 is the main template, with
      /// each data table and sub report taking the next number. E.g. a 3 MiB template gives chunks
      /// 1 and 2 in group 1, then a 1 MiB table gives chunk 3 in group 2.
      /// </summary>
      internal static IEnumerable<ChunkedDataStream> MakeReportDataChunks(ReportViewData reportViewData)
      {
         var chunkId = 0;
         var chunkGroup = 1;
         foreach (ChunkedDataStream reportTemplateChunkedStream in MakeReportTemplateChunks(reportViewData.ReportName, reportViewData, ChunkedDataStream.Types.StreamChunkType.ReportData))
         {
            reportTemplateChunkedStream.ChunkId = ++chunkId;
            reportTemplateChunkedStream.ChunkGroupId = chunkGroup;
            yield return reportTemplateChunkedStream;
         }

         foreach (KeyValuePair<string, byte[]> dataTable in reportViewData.DataTables)
         {
            // The group number advances even for an empty table that yields no chunks, so the
            // receiver can see gaps in group ids.
            chunkGroup++;
            foreach (ChunkedDataStream dataTableChunkedStream in MakeDataTableChunks(dataTable.Key, dataTable.Value))
            {
               dataTableChunkedStream.ChunkId = ++chunkId;
               dataTableChunkedStream.ChunkGroupId = chunkGroup;
               yield return dataTableChunkedStream;
            }
         }

         foreach (KeyValuePair<string, ReportViewData> subReport in reportViewData.SubReports)
         {
            chunkGroup++;
            foreach (ChunkedDataStream reportTemplateChunkedStream in MakeReportTemplateChunks(subReport.Key, subReport.Value, ChunkedDataStream.Types.StreamChunkType.SubReport))
            {
               reportTemplateChunkedStream.ChunkId = ++chunkId;
               reportTemplateChunkedStream.ChunkGroupId = chunkGroup;
               yield return reportTemplateChunkedStream;
            }
         }
      }

      internal static IEnumerable<ChunkedDataStream> MakeReportTemplateChunks(
         string reportName, ReportViewData reportTemplate, ChunkedDataStream.Types.StreamChunkType chunkType)
      {
         // The view data is serialized to compact JSON and sent as UTF-8 bytes; the receiver must
         // deserialize the concatenated chunks of a group.
         string reportTemplateJson = JsonConvert.SerializeObject(reportTemplate, Formatting.None);
         byte[] reportTemplateDataArray = Encoding.UTF8.GetBytes(reportTemplateJson);
         using var templateStream = new MemoryStream(reportTemplateDataArray);
         // 2 MiB blocks; a 5 MiB payload gives three chunks of 2, 2 and 1 MiB.
         var buffer = new byte[MaxGrpcReportBlockLenght];
         int bytesRead;

         // ByteString.CopyFrom copies the bytes read, so the buffer can be reused on the next pass
         // without changing chunks already yielded.
         while ((bytesRead = templateStream.Read(buffer, offset: 0, buffer.Length)) != 0)
         {
            yield return new ChunkedDataStream
            {
               ChunkGroupName = reportName,
               ChunkType = chunkType,
               Content = ByteString.CopyFrom(buffer, 0, bytesRead)
            };
         }
      }

      /// <summary>
      /// Splits raw table bytes the same way as templates; an empty array yields no chunks.
      /// </summary>
      internal static IEnumerable<ChunkedDataStream> MakeDataTableChunks(string dataTableName, byte[] data)
      {
         using var dataTableStream = new MemoryStream(data);
         var buffer = new byte[MaxGrpcReportBlockLenght];
         int bytesRead;

         while ((bytesRead = dataTableStream.Read(buffer, offset: 0, buffer.Length)) != 0)
         {
            yield return new ChunkedDataStream
            {
               ChunkGroupName = dataTableName,
               ChunkType = ChunkedDataStream.Types.StreamChunkType.ReportDataTable,
               Content = ByteString.CopyFrom(buffer, 0, bytesRead)
            };
         }
      }

      /// <summary>
      /// Each header chunk must hold one complete JSON document, since chunks are not joined here;
      /// a duplicate ChunkGroupId makes Add throw, and JSON that deserializes to null is rejected.
      /// </summary>
      internal static IDictionary<int, ReportResultDataDto> ExtractReportResults(IEnumerable<ChunkedDataStream> chunks)
      {
         var result = new Dictionary<int, ReportResultDataDto>();

         foreach (ChunkedDataStream chunk in chunks)
         {
            ReportResultDataDto reportResult = JsonConvert.DeserializeObject<ReportResultDataDto>(Encoding.UTF8.GetString(chunk.Content.ToByteArray()));
            if (reportResult is null)
               throw new InvalidDataException(nameof(ReportResultDataDto));
            result.Add(chunk.ChunkGroupId, reportResult);
         }

         return result;
      }

      /// <summary>
      /// Concatenates a group's chunk contents in ChunkId order, so the file is rebuilt correctly
      /// even if chunks arrived out of order.
      /// </summary>
      internal static byte[] ExtractFileData(IEnumerable<ChunkedDataStream> chunks)
      {
         using var stream = new MemoryStream();
         foreach (ChunkedDataStream chunk in chunks.OrderBy(c => c.ChunkId))
         {
            stream.Write(chunk.Content.ToByteArray());
         }

         return stream.ToArray();
      }
   }
}
