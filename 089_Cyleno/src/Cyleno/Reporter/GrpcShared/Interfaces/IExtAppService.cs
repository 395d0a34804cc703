using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.ExternalApplications;

namespace Cyleno.Reporter.GrpcShared.Interfaces
{
    /// <summary>
    /// External (cross-) application registrations and the content they may open: the service's
    /// ExtAppService, called by the gRPC reporter service, the web API and the data administration job.
    /// </summary>
    public interface IExtAppService
    {
        Task<ICollection<ExtApplicationDashboardInfo>> GetCrossAppDashboards(Guid crossAppUid, string theme, CancellationToken cancel);

        Task<ICollection<ExtApplicationReportTemplateInfo>> GetCrossAppReportTemplates(Guid crossAppUid, string theme, CancellationToken cancel = default);

        Task<ICollection<ExtApplicationCatalogInfo>> GetCrossAppCatalogs(Guid crossAppUid, string theme, CancellationToken cancel);

        Task<ExtApplicationJobCalendarInfo> GetJobCalendarLink(Guid crossAppUid, string theme, CancellationToken cancel);

        Task<GrpcReporterProto.VbrCrossAppDataResponse> GetOrAddVbrCrossAppRegistration(GrpcReporterProto.VbrCrossAppDataRequest request, CancellationToken cancel);

        Task TryRemoveVbrCrossAppRegistration(GrpcReporterProto.VbrRemoveCrossAppRequest request, CancellationToken cancel);

        /// <summary>
        /// Removes stored data of external applications that is out of date; a null id means every application.
        /// </summary>
        Task DeleteOutOfDateData(Guid? extAppId, CancellationToken cancel);

        /// <summary>Registers an external application (the reporting caching service) that calls this reporter.</summary>
        Task<ExtAppRegisterResponse> RegisterExtReporterCacheService(ExtAppRegisterRequest request, CancellationToken cancel);
    }
}
