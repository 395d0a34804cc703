/*
 * Lists, names and checks widget packs stored as extension modules. The paged listing opens its
 * own context and loads the licensed infrastructure types and the license info first. It then
 * writes an audit entry, keeps visible, undeleted widget packs on core or licensed infrastructure,
 * and gives each one a restriction level. The two static helpers query a context supplied by the
 * caller and throw ObjectNotFoundException when no undeleted widget pack has the ID.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.PackInstaller;
using Cyleno.Reporter.PackInstaller.Extensions;
using Cyleno.Reporter.ResourceManagement;
using Cyleno.Reporter.Scheduler.Tasks;
using Cyleno.Reporter.Service.Dto.Extensions;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class ExtensionModuleManager : IExtensionModuleManager
    {
        public async Task<IPage<ExtensionItemWidgetInfo, object>> GetExtensionItemsWidgetAsync(SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();

            // Both values are captured by the query's filter and projection below, so they must be
            // loaded before the query runs.
            var infrastructures = await license.GetInfrastructureTypesAsync(cancellationToken);
            var licenseInfo = await operationModeService.GetLicenseInfo(cancellationToken);

            audit.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET widget packs\" was executed.");

            // Core packs always pass the infrastructure check. Restriction example: in Showcase
            // mode every pack gets CoreRepair; in Isolated mode a pack with FreeVersion true gets
            // CoreRepair and one with any other value gets Full; any other mode gives Full.
            return await context.ExtensionModules.AsNoTracking()
                .Where(e => e.Visisble && e.ExtensionModuleType == Shared.Enums.ExtensionModuleType.WidgetPack && e.Deleted == null && (e.Infrastructure.Equals((InfrastructureType.Core)) || infrastructures.Contains(e.Infrastructure)))
                .Select(w => new ExtensionItemWidgetInfo()
                {
                    WidgetPackId = w.Id,
                    Name = w.Name,
                    Description = w.Description,
                    RestrictionType = licenseInfo.LicenseType == OperationMode.Showcase
                                    || (licenseInfo.LicenseType == OperationMode.Isolated && w.FreeVersion == true)
                            ? RestrictionType.CoreRepair
                            : RestrictionType.Full
                }).ToPageWithSelectAsync(query, cancellationToken);
        }


        public static async Task<string> GetWidgetPackNameAsync(int packId, ReporterDbContext context, CancellationToken cancellationToken)
        {

            // Visibility is not checked here, so hidden packs still resolve to a name.
            // SingleOrDefaultAsync yields null when nothing matches and throws if several rows
            // match.
            var package = await context.ExtensionModules.AsNoTracking()
                .Where(e => e.Deleted == null && e.ExtensionModuleType == Shared.Enums.ExtensionModuleType.WidgetPack)
                .Select(e => new { e.Id, e.Name })
                .SingleOrDefaultAsync(e => e.Id == packId, cancellationToken);

            return package is null ? throw new ObjectNotFoundException($"Report pack with ID \"{packId}\" not found") : package.Name;
        }


        public static async Task EnsureWidgetPackExistsAsync(int packId, ReporterDbContext context, CancellationToken cancellationToken)
        {
            // Only the ID is projected because the caller needs existence alone; unlike the name
            // lookup, hidden packs count as missing.
            var package = await context.ExtensionModules.AsNoTracking()
                .Where(e => e.Deleted == null && e.Visisble && e.ExtensionModuleType == Shared.Enums.ExtensionModuleType.WidgetPack)
                .Select(e => new { e.Id })
                .SingleOrDefaultAsync(e => e.Id == packId, cancellationToken);

            if (package is null)
            {
                throw new ObjectNotFoundException($"Widget pack with ID \"{packId}\" not found");
            }
        }
    }
}
