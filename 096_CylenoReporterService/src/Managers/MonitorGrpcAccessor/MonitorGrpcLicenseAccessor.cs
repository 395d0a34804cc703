using System;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Accessor;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Licensing;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MelneRio.Enums;
using MelneRio.Proto.Monitor;
using MelneRio.TokenProvider;
using Guid = System.Guid;
using LicensingPlatformInfo = Cyleno.Reporter.Shared.Infos.Licensing.LicensingPlatformInfo;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

/// <summary>
/// The Monitor's licensing service: the installed licence, its usage and usage reports, its settings. The
/// Monitor answers NotFound while no licence is installed: the licence reads then fail with
/// ObjectNotFoundException, and GetLicenseInfo answers null (no licence).
/// </summary>
public class MonitorGrpcLicenseAccessor : BaseMonitorGrpcAccessor, IMonitorLicenseAccessor
{
    public MonitorGrpcLicenseAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService,
        IAccessTokenProvider tokenProvider)
        : base(currentRequestContext, certProviderService, tokenProvider)
    { }

    private MonitorLicenseService.MonitorLicenseServiceClient Licensing => new(GrpcChannelInst);

    /// <summary>
    /// Every licensing call goes through this method. NotFound becomes ObjectNotFoundException, and
    /// FailedPrecondition or InvalidArgument become BadRequestException. Any other RpcException
    /// reaches the caller unchanged.
    /// </summary>
    private async Task<T> Call<T>(Func<MonitorLicenseService.MonitorLicenseServiceClient, AsyncUnaryCall<T>> call, bool useServiceToken = false)
    {
        try
        {
            // With useServiceToken, the call is made with the service token passed to
            // CallWithTokenAsync.
            return await CallWithTokenAsync(async () => await call(Licensing), useServiceToken: useServiceToken);
        }
        catch (RpcException e) when (e.StatusCode == StatusCode.NotFound)
        {
            // The Monitor's detail text becomes the message, and the RpcException is kept as the
            // inner exception.
            throw new ObjectNotFoundException(e.Status.Detail, innerException: e);
        }
        catch (RpcException e) when (e.StatusCode is StatusCode.FailedPrecondition or StatusCode.InvalidArgument)
        {
            throw new BadRequestException(e.Status.Detail, e);
        }
    }

    public async Task<byte[]> GetLicenseContent() => (await Call(c => c.GetAsync(new Empty()))).License.ToByteArray();

    /// <summary>The assistant is licensed by the installed licence, so its content is the licence's.</summary>
    public Task<byte[]> GetChatbotLicenseContent() => GetLicenseContent();

    public async Task<MelneRioLicenseInfo> GetLicenseInfo(bool useServiceToken = false)
    {
        LicenseInfoResponse info;
        try
        {
            // Only this read turns "no licence" into a null result. The other reads let
            // ObjectNotFoundException reach the caller.
            info = await Call(c => c.InfoAsync(new Empty()), useServiceToken);
        }
        catch (ObjectNotFoundException)
        {
            return null;
        }

        // Missing dates stay null, and a missing or unreadable licence id gives a null LicenseId.
        return new MelneRioLicenseInfo
        {
            Type = (MelneRioLicenseType)info.LicenseType,
            ExpirationDate = info.ExpirationDate?.Value?.ToDateTime(),
            SupportExpirationDate = info.SupportExpirationDate?.Value?.ToDateTime(),
            Instances = info.Instances,
            Sockets = info.Sockets,
            Package = info.Package,
            Company = info.Company,
            Email = info.Email,
            SupportId = info.SupportId,
            LicenseId = Guid.TryParse(info.LicenseId?.Value, out var id) ? id : null
        };
    }

    public async Task<LicenseUsageExDto> GetLicenseUsageEx()
    {
        var usage = await Call(c => c.UsageExAsync(new Empty()));
        return new LicenseUsageExDto
        {
            IsFreeEdition = usage.IsFreeEdition, IsFullLicense = usage.IsFullLicense, StatusMessage = usage.StatusMessage,
            VmExceed = usage.VmExceed, AgentExceed = usage.AgentExceed
        };
    }

    public async Task<MelneRioLicenseUsageReport> GetLicenseUsageReport()
    {
        var report = await Call(c => c.UsageReportAsync(new Empty()));
        // A report without a date gets default(DateTime), unlike ApprovalDate, which stays null.
        // An unset removal reason or an unset removed-units count becomes null.
        return new MelneRioLicenseUsageReport
        {
            ReportId = report.ReportId,
            Status = (LicenseUsageReportStatus)report.Status,
            Date = report.Date?.Value?.ToDateTime() ?? default,
            ApprovalDate = report.ApprovalDate?.Value?.ToDateTime(),
            RemovalReason = report.HasRemovalReason ? report.RemovalReason : null,
            TotalWorkloads = report.TotalWorkloads,
            Workloads = report.Workloads.Select(w => new MelneRioLicenseUsageReportWorkload
            {
                WorkloadType = w.WorkloadType, UsedObjects = w.UsedObjects, NewObjects = w.NewObjects, UsedUnits = w.UsedUnits, NewUnits = w.NewUnits,
                Multiplier = w.Multiplier, RemovedObjects = w.RemovedObjects, RemovedUnits = w.HasRemovedUnits ? w.RemovedUnits : null
            }).ToList()
        };
    }

    public Task ApproveLicenseUsageReport(MelneRioLicenseUsageReportApprove report)
    {
        // A null removal reason is sent as an empty string, and a null workload list sends no
        // workloads.
        var request = new LicenseUsageReportApproveRequest { ReportId = report.ReportId, RemovalReason = report.RemovalReason ?? "" };
        request.Workloads.AddRange((report.Workloads ?? []).Select(w => new LicenseUsageReportApproveWorkload { WorkloadType = w.WorkloadType ?? "", UsedObjects = w.UsedObjects }));
        return Call(c => c.ApproveUsageReportAsync(request));
    }

    public async Task<MelneRioLicenseUsageTotal> GetCurrentLicenseUsage()
    {
        var usage = await Call(c => c.CurrentUsageAsync(new Empty()));
        // The Monitor's numeric counts are handed on as strings.
        return new MelneRioLicenseUsageTotal
        {
            Units = usage.Units.Select(u => new MelneRioLicenseUsageTotalUnit
            {
                LicenseUnit = u.LicenseUnit, Used = u.Used.ToString(), Available = u.Available.ToString(), Licensed = u.Licensed.ToString()
            }).ToList()
        };
    }

    public async Task<MelneRioLicenseUsageCurrent> GetCurrentLicenseUsageDetails()
    {
        var usage = await Call(c => c.CurrentUsageDetailsAsync(new Empty()));
        // The unit type is matched ignoring case, and a missing or unknown one falls back to
        // Points. Unset new-object and new-unit counts become null.
        return new MelneRioLicenseUsageCurrent
        {
            UnitsType = System.Enum.TryParse<MelneRioLicenseUsageUnitType>(usage.UnitsType, true, out var type) ? type : MelneRioLicenseUsageUnitType.Points,
            Workloads = usage.Workloads.Select(w => new MelneRioLicenseUsageCommonWorkload
            {
                WorkloadType = w.WorkloadType, UsedObjects = w.UsedObjects, NewObjects = w.HasNewObjects ? w.NewObjects : null,
                UsedUnits = w.UsedUnits, NewUnits = w.HasNewUnits ? w.NewUnits : null, Multiplier = w.Multiplier
            }).ToList()
        };
    }

    public Task UpdateLicenseFromWeb() => Call(c => c.UpdateAsync(new Empty()));

    /// <summary>
    /// A null licence is sent as empty bytes.
    /// </summary>
    public Task InstallLicense(byte[] license) => Call(c => c.InstallAsync(new LicenseInstallRequest { License = ByteString.CopyFrom(license ?? []) }));

    /// <summary>The Monitor's licensing service has no call that renews the installation id.</summary>
    public Task RenewInstallationId() => throw new NotSupportedException("The monitoring service has no call that renews the installation id");

    public Task RemoveLicense() => Call(c => c.RemoveAsync(new Empty()));

    public async Task<MelneRioLicenseSettings> GetLicenseSettings()
    {
        var settings = (await Call(c => c.SettingsAsync(new Empty()))).Settings;
        // When the Monitor sends no settings, both flags read as false.
        return new MelneRioLicenseSettings { AutoUpdateEnabled = settings?.AutoUpdateEnabled ?? false, ManagedMode = settings?.ManagedMode ?? false };
    }

    public Task SetLicenseSettings(MelneRioLicenseSettings settings)
        => Call(c => c.UpdateSettingsAsync(new LicenseUpdateSettingsRequest
        {
            Settings = new LicenseSettings { AutoUpdateEnabled = settings.AutoUpdateEnabled, ManagedMode = settings.ManagedMode }
        }));

    public async Task<LicensingPlatformInfo> GetLicensingPlatformInfo()
    {
        var info = await Call(c => c.GetLicensingPlatformInfoAsync(new Empty()));
        // A missing group list or platform list gives an empty array, and missing or unreadable
        // ids become Guid.Empty.
        return new LicensingPlatformInfo
        {
            Groups = info.Groups?.Groups.Select(g => new LicensingGroupInfo { Id = ToGuid(g.Id), Name = g.Name, SingularName = g.SingularName }).ToArray() ?? [],
            Platforms = info.Info?.Platforms.Select(p => new PlatformInfo
            {
                PlatformsTypes = p.Types_.Select(t => new PlatformTypeInfo
                {
                    PlatformId = ToGuid(t.PlatformId), Type = t.Type_, TypeName = t.TypeName, NameInReport = t.NameInReport,
                    JsonCounterName = t.JsonCounterName, Weight = t.Weight, GroupId = ToGuid(t.GroupId)
                }).ToArray()
            }).ToArray() ?? []
        };
    }

    public async Task<LicenseUsageInfo> GetLicensingUsageInfo()
    {
        var usage = (await Call(c => c.GetLicensingUsageInfoAsync(new Empty()))).Usage;
        // Without usage data, the totals are 0 and the per-platform list is empty.
        return new LicenseUsageInfo
        {
            TotalInst = usage?.TotalInst ?? 0, UsedInst = usage?.UsedInst ?? 0, NewInst = usage?.NewInst ?? 0,
            Usage = usage?.Stat.Select(s => new StatInfo
            {
                PlatformId = ToGuid(s.PlatformId), PlatformType = s.PlatformType, Platform = s.Platform, UsedObj = s.UsedObj, NewObj = s.NewObj,
                UsedInst = s.UsedInst, NewInst = s.NewInst
            }).ToArray() ?? []
        };
    }

    public async Task<LicenseUsageReportInfo> GetLicensingUsageReportInfo()
    {
        var report = await Call(c => c.GetLicensingUsageReportInfoAsync(new Empty()));
        // Without usage data, totals are 0 and the list is empty, while the report id, status and
        // dates are still filled.
        return new LicenseUsageReportInfo
        {
            TotalInst = report.Usage?.TotalInst ?? 0, UsedInst = report.Usage?.UsedInst ?? 0, NewInst = report.Usage?.NewInst ?? 0,
            ReportId = report.ReportId,
            Status = (LicenseUsageReportStatus)report.Status,
            Date = report.Date?.Value?.ToDateTime(),
            ApprovalDate = report.ApprovalDate?.Value?.ToDateTime(),
            Usage = report.Usage?.Stat.Select(s => new ReportStatInfo
            {
                PlatformId = ToGuid(s.PlatformId), PlatformType = s.PlatformType, Platform = s.Platform, UsedObj = s.UsedObj, NewObj = s.NewObj,
                RemovedObj = s.RemovedObj, UsedInst = s.UsedInst, NewInst = s.NewInst, RemovedInst = s.RemovedInst, Note = s.Note
            }).ToArray() ?? []
        };
    }

    /// <summary>The same report: the Monitor serves one usage report at a time.</summary>
    public Task<LicenseUsageReportInfo> GetLicensingUsageReportInfo2() => GetLicensingUsageReportInfo();

    public Task AdjustLicensingUsageReportInfo(AdjustLicensingUsageReportRequest adjust)
    {
        var request = new AdjustLicensingUsageReportInfoRequest { ReportId = adjust.ReportId };
        // A null adjustment list sends none. Each platform id is sent in the Guid's default text
        // form, and a null note is sent as an empty string.
        request.Adjust.AddRange((adjust.Adjust ?? []).Select(a => new AdjustLicensingUsageReportInfoRequest.Types.AdjustDetailed
        {
            OldObjCount = a.OldObjCount, NewObjCount = a.NewObjCount, OldPoints = a.OldPoints, NewPoints = a.NewPoints, Note = a.Note ?? "",
            PlatformId = new MelneRio.Proto.Monitor.Guid { Value = a.PlatformId.ToString() }, PlatformType = a.PlatformType
        }));
        return Call(c => c.AdjustLicensingUsageReportInfoAsync(request));
    }

    /// <summary>
    /// A missing or unreadable id becomes Guid.Empty instead of throwing.
    /// </summary>
    private static Guid ToGuid(MelneRio.Proto.Monitor.Guid guid) => Guid.TryParse(guid?.Value, out var id) ? id : Guid.Empty;
}
