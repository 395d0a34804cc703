using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared.Infos.ExternalApplications;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IExtAppService in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ExtAppService : IExtAppService
    {
        public Task<ICollection<ExtApplicationDashboardInfo>> GetCrossAppDashboards(Guid crossAppUid, string theme, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<ICollection<ExtApplicationReportTemplateInfo>> GetCrossAppReportTemplates(Guid crossAppUid, string theme, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task<ICollection<ExtApplicationCatalogInfo>> GetCrossAppCatalogs(Guid crossAppUid, string theme, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<ExtApplicationJobCalendarInfo> GetJobCalendarLink(Guid crossAppUid, string theme, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<GrpcReporterProto.VbrCrossAppDataResponse> GetOrAddVbrCrossAppRegistration(GrpcReporterProto.VbrCrossAppDataRequest request, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task TryRemoveVbrCrossAppRegistration(GrpcReporterProto.VbrRemoveCrossAppRequest request, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task DeleteOutOfDateData(Guid? extAppId, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<ExtAppRegisterResponse> RegisterExtReporterCacheService(ExtAppRegisterRequest request, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
    }
}
