using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.Service.Managers.Models;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Ssrs;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The report server (SSRS) settings of reporter.ServerSettings. A change is applied in two steps: the
    /// check runs the SSRS check job (<see cref="SsrsConnectionValidator"/>) on the requested settings and,
    /// when it succeeds, keeps them in the configuration store under the update key it returns; the update
    /// writes the settings kept under that key.
    /// </summary>
    public class SsrsSettingsManager(IConfigurationStore configurationStore, IAccessTokenProvider tokenProvider) : ISsrsSettingsManager
    {
        /// <summary>
        /// Without a settings row, the URI and user name are null and Enabled is false. The
        /// password is never returned.
        /// </summary>
        public async Task<SsrsSettingsInfo> GetSsrsSettings()
        {
            await using var context = new ReporterDbContext();
            var settings = await context.ServerSettings.AsNoTracking().SingleOrDefaultAsync();
            return new SsrsSettingsInfo
            {
                Uri = settings?.Ssrsuri,
                UserName = settings?.SsrsidentityUserName,
                Enabled = settings?.Ssrsenabled ?? false
            };
        }

        public async Task<SsrsCheckingResultInfo> CheckSsrsConnection(SetSsrsSettingsInfo request)
        {
            // The stored password replaces whatever password the request carries. It is null when
            // there is no settings row.
            if (request.UseSavedPassword)
            {
                await using var context = new ReporterDbContext();
                request.Password = await context.ServerSettings.AsNoTracking().Select(s => s.SsrsidentityPassword).SingleOrDefaultAsync();
            }

            // The check job reads its settings back from this service, signed in with the token's refresh part.
            var token = await tokenProvider.CreateTokenPair(new TokenRequestData
            {
                Login = "SsrsCheckJob",
                Role = AccessTokenRole.SystemAccess,
                Flags = AccessTokenFlags.Machine,
                TokenPurpose = "SsrsCheckJob"
            });
            var check = await SsrsConnectionValidator.Validate(
                new SsrsTestModel { Uri = request.Uri, UserName = request.UserName, Password = request.Password },
                configurationStore, null, token.JwtRefreshToken);

            var result = new SsrsCheckingResultInfo { Result = ToCheckingResult(check.Result), Message = check.Message };
            // Only a successful check stores the settings. Otherwise UpdateKey stays unset, so no
            // update can follow.
            if (result.Result == SsrsCheckingResult.Success)
            {
                // The stored JSON includes the password, which the update later copies into the
                // settings row.
                result.UpdateKey = configurationStore.AddConfiguration(JsonConvert.SerializeObject(new SetSsrsSettingsDto
                {
                    Uri = request.Uri,
                    UserName = request.UserName,
                    Password = request.Password,
                    Enable = request.Enable
                }));
            }

            return result;
        }

        public async Task UpdateSsrsSettings(string updateKey)
        {
            // An unknown or expired key shows up here as InvalidOperationException. It is turned
            // into BadRequestException, and nothing is written.
            SetSsrsSettingsDto checkedSettings;
            try
            {
                checkedSettings = JsonConvert.DeserializeObject<SetSsrsSettingsDto>(configurationStore.GetConfiguration(updateKey));
            }
            catch (InvalidOperationException ex)
            {
                throw new BadRequestException("The SSRS settings have not been checked or the check has expired. Check the connection again.", ex);
            }

            await using var context = new ReporterDbContext();
            var settings = await GetOrAddSettings(context);
            settings.Ssrsuri = checkedSettings.Uri;
            settings.SsrsidentityUserName = checkedSettings.UserName;
            settings.SsrsidentityPassword = checkedSettings.Password;
            settings.Ssrsenabled = checkedSettings.Enable;
            settings.Ssrsupdate = true;
            await context.SaveChangesAsync();
        }

        public async Task DisableSsrsSettings()
        {
            await using var context = new ReporterDbContext();
            var settings = await GetOrAddSettings(context);
            settings.Ssrsenabled = false;
            await context.SaveChangesAsync();
        }

        public Task UpgradeSsrsSettings() => throw new NotSupportedException("Nothing in this build upgrades the SSRS settings.");

        /// <summary>
        /// The settings table holds at most one row. SingleOrDefaultAsync throws if there are more.
        /// A missing row is created with ID 1 and added in the caller's context.
        /// </summary>
        private static async Task<ServerSetting> GetOrAddSettings(ReporterDbContext context)
        {
            var settings = await context.ServerSettings.SingleOrDefaultAsync();
            if (settings == null)
            {
                settings = new ServerSetting { Id = 1 };
                context.ServerSettings.Add(settings);
            }

            return settings;
        }

        /// <summary>
        /// Any value not listed here maps to Error.
        /// </summary>
        private static SsrsCheckingResult ToCheckingResult(SsrsConnectionResult result) => result switch
        {
            SsrsConnectionResult.Success => SsrsCheckingResult.Success,
            SsrsConnectionResult.NotAccess => SsrsCheckingResult.NotAccess,
            SsrsConnectionResult.InvalidRemoteName => SsrsCheckingResult.InvalidRemoteName,
            SsrsConnectionResult.NotAuthorized => SsrsCheckingResult.NotAuthorized,
            SsrsConnectionResult.NotSupportedVersion => SsrsCheckingResult.NotSupportedVersion,
            SsrsConnectionResult.ConnectToDatabaseFail => SsrsCheckingResult.ConnectToDatabaseFail,
            SsrsConnectionResult.ConnectionError => SsrsCheckingResult.ConnectionError,
            SsrsConnectionResult.OperationTimedOut => SsrsCheckingResult.OperationTimedOut,
            _ => SsrsCheckingResult.Error
        };
    }
}
