/*
 * Two private helpers of the external-app service answer yes/no questions from the reporter
 * database. One checks whether a live external-app registration exists for the Vdro
 * cross-application UID, opening and disposing its own database context. The other uses a context
 * the caller owns and keeps open, and reports whether a given backup server's license behaviour is
 * location-based. For that second check a missing ID yields false and an unknown server raises a
 * 404-coded error.
 */
using AutoMapper;
using Grpc.Core;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.InstanceLicensing;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Agents;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Cache;
using Cyleno.Reporter.Entities.Monitor.Hypervisor;
using Cyleno.Reporter.Entities.Monitor.OracleAgent;
using Cyleno.Reporter.Entities.Monitor.VNlifecycle;
using Cyleno.Reporter.GrpcShared.Dto;
using Cyleno.Reporter.GrpcShared.Dto.Common;
using Cyleno.Reporter.GrpcShared.Dto.Form;
using Cyleno.Reporter.GrpcShared.Dto.Licensing;
using Cyleno.Reporter.GrpcShared.Dto.Object;
using Cyleno.Reporter.GrpcShared.Dto.Jobs;
using Cyleno.Reporter.GrpcShared.Dto.Report;
using Cyleno.Reporter.GrpcShared.Dto.Settings;
using Cyleno.Reporter.GrpcShared.Dto.Widget;
using Cyleno.Reporter.GrpcShared.Enums;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Reporting.Common;
using Cyleno.Reporter.Reporting.Common.Models;
using Cyleno.Reporter.Scheduler.Shared.Model;
using Cyleno.Reporter.Service.ExtApp;
using Cyleno.Reporter.Service.ExtApp.Models;
using Cyleno.Reporter.Service.ExtApp.Models.Data.License;
using Cyleno.Reporter.Service.ExtApp.Models.Data.Tenant;
using Cyleno.Reporter.Service.ExtApp.Models.Report;
using Cyleno.Reporter.Service.Managers;
using Cyleno.Reporter.Service.Services;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Processing;
using Cyleno.Reporter.Tasks;
using Cyleno.StructuredLogging.Context;
using BackupServerPlatform = Cyleno.Reporter.Entities.Monitor.Backup.BackupServerPlatform;
using MapperAppType = Cyleno.Reporter.GrpcShared.Interfaces.AppType;
using MapperCrossApp = Cyleno.Reporter.GrpcShared.Interfaces.CrossApplication;
using MapperLicenseState = Cyleno.Reporter.GrpcShared.Interfaces.LicenseState;
using MapperLicenseType = Cyleno.Reporter.GrpcShared.Interfaces.LicenseType;
using MapperLicensingScope = Cyleno.Reporter.GrpcShared.Interfaces.LicensingScope;
using MapperLicenseSources = Cyleno.Reporter.GrpcShared.Interfaces.LicenseSources;
using MapperLicenseCalculation = Cyleno.Reporter.GrpcShared.Interfaces.LicenseCalculation;
using MapperLicensingObjectTypes = Cyleno.Reporter.GrpcShared.Interfaces.LicensingObjectTypes;
using System.Runtime.CompilerServices;
using ExtAppTokenData = Cyleno.Reporter.GrpcShared.Interfaces.ExtAppTokenData;
using Microsoft.Extensions.Caching.Memory;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using User = Cyleno.Reporter.Entities.Common.User;
using TokenProviderRequest = MelneRio.TokenProvider.Dto.TokenProviderRequest;

namespace Cyleno.Reporter.Service.Services
{
    public partial class ExtAppService
      : Cyleno.Reporter.GrpcShared.Interfaces.IExtAppService
    {
      /// <summary>
      /// Returns true when at least one ExtAppAuth row for VdroCrossApplicationUid has no
      /// DeleteTime, so soft-deleted registrations are ignored.
      /// </summary>
      private async System.Threading.Tasks.Task<bool> IsVdroRegisteredAsync(CancellationToken cancel)
      {
        // The context is created here and disposed when the method returns, so this check never
        // shares a context with the caller.
        await using var context = new ReporterDbContext();
        // Projecting to a small anonymous object and taking the first match keeps the query light;
        // only whether a row came back matters, not its ID.
        bool vdro = await context.ExtAppAuth
                                 .AsNoTracking()
                                 .Where(a => a.CrossAppUid == VdroCrossApplicationUid && a.DeleteTime == null)
                                 .Select(a => new { Id = a.ExtAppId })
                                 .FirstOrDefaultAsync(cancel) != null;
        return vdro;
      }

      /// <summary>
      /// The caller supplies and disposes the context; a null entityId returns false before any
      /// query runs.
      /// </summary>
      private async System.Threading.Tasks.Task<bool> IsProductsChangeAllowed(long? entityId, ReporterDbContext context, CancellationToken cancel)
      {
        if (!entityId.HasValue)
          return false;

        context.BpBackupServers.ToList();
        // SingleOrDefaultAsync returns null when no server has this ID and throws if more than one
        // does, so IDs are expected to be unique.
        var result = await context.BpBackupServers
                           .AsNoTracking()
                           .Select(b => new { b.Id, b.LicenseBehaviour })
                           .SingleOrDefaultAsync(b => b.Id == entityId, cancel);

        // An ID that matches no server becomes an ObjectNotFoundException carrying 404 rather than
        // a false result.
        if (result == null)
          throw new ObjectNotFoundException($"Cannot find backup server with with ID \"{entityId}\"", 404, null);
        // A null LicenseBehaviour never equals the enum value, so such a server yields false, as
        // does any other behaviour.
        return result.LicenseBehaviour == (int?)LicenseBehaviouutTypeEnum.LocationBased;
      }
    }
}
