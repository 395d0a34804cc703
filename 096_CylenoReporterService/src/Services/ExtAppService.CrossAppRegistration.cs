/*
 * Finds or creates the cross-application registration row for an application type and hands back
 * its identifier with key material. The public method first looks for a matching row that is not
 * deleted and may regenerate its JSON Web Key. If none exists, it builds a new row, fills it by
 * type, saves it and, for two of the types, may create dashboards. A private helper maps a monitor
 * object id to a reporter object that is not deleted.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.StructuredLogging;
using JsonWebKey = Microsoft.IdentityModel.Tokens.JsonWebKey;

namespace Cyleno.Reporter.Service.Services;

public partial class ExtAppService : IExtAppService
{
    /// <summary>
    /// Returns the cross-app uid, the row's stored JsonWebKey, and the serialized key created
    /// during this call; the third value is null when no key was made, for example for an existing
    /// VdroUi row that already has a key and gets no external public key.
    /// </summary>
    public async Task<(Guid crossAppUid, string? jwkPriv, string? jwkPub)> GetOrAddCrossAppRegistration(CrossAppTypeEnum appType,
        long? vbrEntityId, string? vbrHostName, string? externalJwkPub, CancellationToken cancel) {
        using var operation = logger.Operation(new { appType, vbrEntityId, }.ToJsonSafe(),
            operation: nameof(GetOrAddCrossAppRegistration));
        try {
            switch (appType) {
                // Only Vbr needs a hostname and an entity id; the other types skip these checks.
                case CrossAppTypeEnum.Vbr when vbrHostName.IsEmpty(): throw new ArgumentNullException(nameof(vbrHostName));
                case CrossAppTypeEnum.Vbr when !vbrEntityId.HasValue: throw new ArgumentNullException(nameof(vbrEntityId));
            }

            await using var ctx = new ReporterDbContext();
            // Vbr matches by entity id, VdroUi by the fixed VdroCrossApplicationUid, and
            // CachingService by any row of its type. With no ordering, FirstOrDefault picks an
            // arbitrary row when several match.
            var swdAppAuth = await ctx.ExtAppAuth.AsNoTracking()
                .Where(a => ((appType == CrossAppTypeEnum.Vbr && a.EntityId == vbrEntityId) ||
                             (appType == CrossAppTypeEnum.VdroUi && a.CrossAppUid == VdroCrossApplicationUid) ||
                             appType == CrossAppTypeEnum.CachingService) &&
                            a.AppType == appType &&
                            a.CrossAppUid != null && a.DeleteTime == null).FirstOrDefaultAsync(cancel);
            CommonExtAppAuth? commonExtAppAuth;
            string? jsonWebKeyPriv = null;
            if (swdAppAuth != null) {
                // A new key is made when the row has none, when the caller passes an external
                // public key, or on every CachingService call. An external public key takes
                // precedence over the generated one.
                if (swdAppAuth.JsonWebKey.IsEmpty() || externalJwkPub.NotEmpty() || appType == CrossAppTypeEnum.CachingService) {
                    var newJsonWebKey = CreateJwk(swdAppAuth, swdAppAuth.Hostname!, swdAppAuth.EntityId);
                    jsonWebKeyPriv = JsonConvert.SerializeObject(newJsonWebKey);
                    swdAppAuth.JsonWebKeyPublic = externalJwkPub.EmptyToNull()
                                                  ?? JsonConvert.SerializeObject(newJsonWebKey);
                    // The row was read with AsNoTracking, so Update attaches it and marks it
                    // modified before the save.
                    ctx.ExtAppAuth.Update(swdAppAuth);
                    await ctx.SaveChangesAsync(cancel);
                }

                if (!swdAppAuth.CrossAppUid.HasValue)
                    throw new InvalidOperationException("CrossAppUid is null");
                operation.FinishOperationText = $"Found CrossAppUid {swdAppAuth.AppType} {swdAppAuth.CrossAppUid}";
                return (swdAppAuth.CrossAppUid!.Value, swdAppAuth.JsonWebKey!, jsonWebKeyPriv);
            }
            
            commonExtAppAuth = new CommonExtAppAuth() {
                AppType = appType,
                CreateTime = DateTime.UtcNow
            };

            switch (appType) {
                case CrossAppTypeEnum.Vbr:
                    // Vbr gets a new uid and a key built from the caller's hostname and entity id.
                    // The external app user is created before the row is inserted.
                    var crossAppUid = Guid.NewGuid();
                    var newJsonWebKey = CreateJwk(commonExtAppAuth, vbrHostName!, vbrEntityId);
                    jsonWebKeyPriv = JsonConvert.SerializeObject(newJsonWebKey);

                    commonExtAppAuth.CrossAppUid = crossAppUid;
                    commonExtAppAuth.JsonWebKeyPublic = jsonWebKeyPriv;
                    await CreateVbrExtAppUser(crossAppUid, vbrHostName!, cancel);
                    break;
                case CrossAppTypeEnum.VdroUi:
                    // VdroUi uses the fixed uid and creates no key, so the third returned value is
                    // null.
                    commonExtAppAuth.CrossAppUid = VdroCrossApplicationUid;
                    commonExtAppAuth.Hostname = "VDRO";
                    break;
                case CrossAppTypeEnum.CachingService:
                    var newCachingJwk = CreateJwk(commonExtAppAuth, "ReporterCachingService");
                    jsonWebKeyPriv = JsonConvert.SerializeObject(newCachingJwk);

                    commonExtAppAuth.CrossAppUid = Guid.NewGuid();
                    // For CachingService, only the caller's external public key is stored, and an
                    // empty string is stored as null.
                    commonExtAppAuth.JsonWebKeyPublic = externalJwkPub.EmptyToNull();
                    break;
                default: throw new ArgumentOutOfRangeException(nameof(appType), appType, "Unknown application type.");
            }

            ctx.ExtAppAuth.Add(commonExtAppAuth);
            await ctx.SaveChangesAsync(cancel);
            // Dashboards are requested only after SaveChangesAsync, which fills ExtAppId. They are
            // skipped for CachingService and for unlicensed backups, and the Catch handler logs
            // errors from dashboard creation.
            if (appType is CrossAppTypeEnum.Vbr or CrossAppTypeEnum.VdroUi &&
                !await IsUnlicensedBackup(ctx, commonExtAppAuth.EntityId, cancel))
                await dashboardService.CreateCrossAppDashboards(commonExtAppAuth.ExtAppId, commonExtAppAuth.EntityId,
                    commonExtAppAuth.AppType == CrossAppTypeEnum.VdroUi, cancel).Catch(ex => logger.Error(ex, "Error on CreateCrossAppDashboards"));
            operation.FinishOperationText = $"Created CrossAppUid {commonExtAppAuth.AppType} {commonExtAppAuth.CrossAppUid}";
            return (commonExtAppAuth.CrossAppUid!.Value, commonExtAppAuth.JsonWebKey!, jsonWebKeyPriv);
        } catch (Exception exception) {
            // Every exception, including the argument checks above, is logged and then rethrown
            // unchanged.
            LogExtensions.Error(logger, exception, null);
            throw;
        }
    }

    /// <summary>
    /// Returns null for a null id. Otherwise it collects the mapped reporter ids and returns the
    /// first object among them whose DeletionId is -1. An empty mapping gives null.
    /// </summary>
    private async Task<int?> FindMonitorMappingDashId(long? monitorObjectId, ReporterDbContext context, CancellationToken cancel) {
        if (!monitorObjectId.HasValue) return null;
        var reporterObjectMappings = await context.ReporterMonitorMappings.AsNoTracking()
            .Where(m => m.MonitorObjectId == monitorObjectId)
            .Select(o => o.ReporterObjectId).ToArrayAsync(cancel);
        var reporterObject = await context.Objects.AsNoTracking()
            .Where(o => reporterObjectMappings.Contains(o.Id) && o.DeletionId == -1).FirstOrDefaultAsync(cancel);
        return reporterObject?.Id;
    }
}
