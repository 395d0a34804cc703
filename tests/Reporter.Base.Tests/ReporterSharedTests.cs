using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security.Claims;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Configurations;
using Cyleno.Reporter.Shared.Converters;
using Cyleno.Reporter.Shared.Dtos.Credentials;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.JobCalendar;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder;
using Cyleno.Reporter.Shared.Interfaces;
using MelneRio.Enums;
using Newtonsoft.Json;
using Xunit;

namespace Reporter.Base.Tests
{
    public class ReporterSharedTests
    {
        /// <summary>
        /// One converter covers every enum that is read or written with these settings.
        /// </summary>
        private static readonly JsonSerializerSettings UnknownEnumSettings = new()
        {
            Converters = { new UnknownEnumValueConverter() }
        };

        private static List<ValidationResult> Validate(object dto)
        {
            var results = new List<ValidationResult>();
            // validateAllProperties checks every validation attribute, not only Required.
            Validator.TryValidateObject(dto, new ValidationContext(dto), results, validateAllProperties: true);
            return results;
        }

        [Fact]
        public void UnknownEnumValueConverter_RoundTripsAJobCalendarEntry()
        {
            var info = new JobCalendarDetailedInfo { Name = "Nightly", Type = JobCalendarJobType.Replication, Status = JobCalendarSessionStatus.Running };

            string json = JsonConvert.SerializeObject(info, UnknownEnumSettings);
            var back = JsonConvert.DeserializeObject<JobCalendarDetailedInfo>(json, UnknownEnumSettings);

            // Enums are written as their names.
            Assert.Contains("\"Type\":\"Replication\"", json);
            Assert.Equal(JobCalendarJobType.Replication, back.Type);
            Assert.Equal(JobCalendarSessionStatus.Running, back.Status);
        }

        [Fact]
        public void UnknownEnumValueConverter_ReadsUndeclaredValuesAsTheMarkedMember()
        {
            var byName = JsonConvert.DeserializeObject<JobCalendarDetailedInfo>("{\"Type\":\"CloudVaultJob\",\"Status\":\"Paused\"}", UnknownEnumSettings);
            // 99 is no declared JobCalendarJobType value and reads as Unknown. 2 is a declared
            // status and reads as that member.
            var byNumber = JsonConvert.DeserializeObject<JobCalendarDetailedInfo>("{\"Type\":99,\"Status\":2}", UnknownEnumSettings);

            Assert.Equal(JobCalendarJobType.Unknown, byName.Type);
            Assert.Equal(JobCalendarSessionStatus.Unknown, byName.Status);
            Assert.Equal(JobCalendarJobType.Unknown, byNumber.Type);
            Assert.Equal(JobCalendarSessionStatus.Success, byNumber.Status);

            // An enum without an [UnknownEnumValue] member is read as StringEnumConverter reads it.
            Assert.Null(JsonConvert.DeserializeObject<ChatBotConfigurationRequest>("{\"Mode\":null}", UnknownEnumSettings).Mode);
            // "Cloud" is no ChatbotMode name, and without a marked member the converter lets the
            // error through.
            Assert.Throws<JsonSerializationException>(() =>
                JsonConvert.DeserializeObject<ChatBotConfigurationRequest>("{\"Mode\":\"Cloud\"}", UnknownEnumSettings));
        }

        [Fact]
        public void Validators_AcceptValidAndRejectInvalidValues()
        {
            // A lower-case form of an allowed color passes, so the color list is compared ignoring
            // case.
            Assert.Empty(Validate(new DashboardStyleCreateRequest { Color = DashboardsConstants.DashboardColors[0].ToLowerInvariant() }));
            Assert.Empty(Validate(new UriInfo { Uri = "https://reporter.local:1239/reports" }));
            Assert.Empty(Validate(new ChatBotConfigurationRequest { Mode = null }));
            Assert.Empty(Validate(new ChatBotConfigurationRequest { Mode = ChatbotMode.Service }));
            Assert.Empty(Validate(ReportScheduleSettings.Default()));

            Assert.Equal("Invalid HEX code", Validate(new DashboardStyleCreateRequest { Color = "red" }).Single().ErrorMessage);
            // A well-formed hex code outside the list gets only the list message.
            Assert.StartsWith("Only the following colors allowed:", Validate(new DashboardStyleCreateRequest { Color = "#123456" }).Single().ErrorMessage);
            // A URI without a scheme is rejected. A null URI gives exactly one error.
            Assert.Equal("Invalid URI", Validate(new UriInfo { Uri = "reporter.local/reports" }).Single().ErrorMessage);
            Assert.Single(Validate(new UriInfo { Uri = null }));
            // An undeclared enum value is rejected with the type name and the number.
            Assert.Equal("ChatbotMode cannot be 7", Validate(new ChatBotConfigurationRequest { Mode = (ChatbotMode)7 }).Single().ErrorMessage);
            Assert.Equal("ReportRenderFormats cannot be 999", Validate(new ReportScheduleSettings { SsrsReportFormat = (ReportRenderFormats)999 }).Single().ErrorMessage);
            // None counts as an empty type.
            Assert.Contains(Validate(new CredentialCreateRequestDto { Type = CredentialsTypeRequest.None }),
                r => r.ErrorMessage == "CredentialsTypeRequest cannot be empty");
        }

        [Fact]
        public void UiExceptions_CarryTheirHttpCodeAndTheMappedHresult()
        {
            var badRequest = new BadRequestException();
            Assert.Equal(400, badRequest.HttpCode);
            Assert.Equal("Bad request", badRequest.TextForUi);
            // The first 400 entry of the map is E_INVALIDARG.
            Assert.Equal((int)ErrorCode.InvalidArgument, badRequest.HResult);

            // An explicit code overrides the default 400.
            Assert.Equal(401, new BadRequestException("Authentication failed", 401, null).HttpCode);
            Assert.Equal(403, new AccessDeniedException("No access", null).HttpCode);
            Assert.Equal((int)ErrorCode.E_ACCESSDENIED, new AccessDeniedException().HResult);
            Assert.Equal(401, new UnauthorizedException().HttpCode);
            Assert.Equal(410, new ResourceGoneException().HttpCode);
            Assert.Equal(460, new VbrDataCollectionInProgressException().HttpCode);
            Assert.Equal(VbrDataCollectionInProgressException.ReportsDefaultText, new VbrDataCollectionInProgressException().TextForUi);
            Assert.Equal(503, new CachingServiceUnavailableException(inner: new TimeoutException()).HttpCode);
            Assert.Equal("This method is not allowed for users with \"ReportViewer\" role",
                new AccessDeniedToMethodForRoleException(AccessTokenRole.ReportViewer).TextForUi);
        }

        [Fact]
        public void AuditUser_TakesNameSidAndRoleFromClaims()
        {
            // "NotARole" is no AccessTokenRole and is passed over, so the later Administrator
            // claim decides the role.
            var admin = new AuditUser(new ClaimsIdentity(new[]
            {
                new Claim(ClaimTypes.Name, "CORP\\admin"),
                new Claim(ClaimTypes.Sid, "S-1-5-21-1"),
                new Claim(ClaimTypes.Role, "NotARole"),
                new Claim(ClaimTypes.Role, nameof(AccessTokenRole.Administrator)),
            }, "test"), "10.0.0.5");
            // A null remote address is accepted.
            var viewer = new AuditUser(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Role, nameof(AccessTokenRole.ReportViewer)) }, "test"), null);
            var noRole = new AuditUser(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "guest") }, "test"), null);

            Assert.Equal(("CORP\\admin", "S-1-5-21-1", "10.0.0.5"), (admin.Name, admin.Sid, admin.RemoteAddress));
            Assert.Equal(AccessTokenRole.Administrator, admin.Role);
            Assert.True(admin.IsPrivileged);
            Assert.False(viewer.IsPrivileged);
            // Without a role claim the role is Unknown.
            Assert.Equal(AccessTokenRole.Unknown, noRole.Role);
        }

        [Fact]
        public void AuditHelpers_ReadGrpcHeaderSourceAndChanges()
        {
            var info = GrpcAuditInfo.FromJson("{\"UserInfo\":{\"UserName\":\"jdoe\",\"UserSid\":\"S-1-5-9\"},\"UserRemoteAddress\":\"192.168.1.7\"}");
            Assert.Equal(("jdoe", "S-1-5-9", "192.168.1.7"), (info.UserInfo.UserName, info.UserInfo.UserSid, info.UserRemoteAddress));

            var source = AuditSource.GetSource();
            // GetSource names the calling method as type full name plus method name, and the
            // module as the caller's assembly path.
            Assert.Equal(typeof(ReporterSharedTests).FullName + "." + nameof(AuditHelpers_ReadGrpcHeaderSourceAndChanges), source.Location);
            Assert.Equal(typeof(ReporterSharedTests).Assembly.Location, source.ModuleName);

            var change = AuditValueChange.New("Ratio", 1.5, 2.25);
            // A private change keeps its name but carries neither value.
            var secret = AuditValueChange.New("SmtpPassword", "old", "new", @private: true);
            Assert.Equal(("1.5", "2.25"), (change.OldValue, change.NewValue));
            Assert.Equal(("SmtpPassword", null, null, true), (secret.Name, secret.OldValue, secret.NewValue, secret.IsPrivate));
        }

        [Fact]
        public void TryGetEnum_ParsesStoredTextOrValue()
        {
            var claims = new Dictionary<string, string> { ["role"] = "reportviewer", ["bad"] = "superuser" };
            var values = new Dictionary<string, object> { ["role"] = AccessTokenRole.PowerUser, ["text"] = "Tenant" };

            // Names match ignoring case. A name that is not a member and a missing key both give
            // null.
            Assert.Equal(AccessTokenRole.ReportViewer, claims.TryGetEnum<AccessTokenRole>("role"));
            Assert.Null(claims.TryGetEnum<AccessTokenRole>("bad"));
            Assert.Null(claims.TryGetEnum<AccessTokenRole>("missing"));
            // A stored enum is returned as it is, and stored text is parsed by name.
            Assert.Equal(AccessTokenRole.PowerUser, values.TryGetEnum<AccessTokenRole>("role"));
            Assert.Equal(AccessTokenRole.Tenant, values.TryGetEnum<AccessTokenRole>("text"));
        }

        [Fact]
        public void InitialConfig_CarriesExecutionTypeThroughTheCommandLine()
        {
            var config = new InitialConfig { ExecutionType = ExecutionType.SsrsCheck, LogName = "ssrs-check", WebApiPort = 8443 };

            string arguments = config.GetArgumentString();
            // Splitting on spaces only round-trips values without spaces, such as "ssrs-check".
            var parsed = InitialConfig.TryParseArguments(arguments.Split(' '));

            // The value is written in quotes after the option name and a colon.
            Assert.Contains("-ExecutionType:\"SsrsCheck\"", arguments);
            Assert.Equal((ExecutionType.SsrsCheck, "ssrs-check", 8443), (parsed.ExecutionType, parsed.LogName, parsed.WebApiPort));
        }

        [Fact]
        public void LoginParsed_ReadsTheDomainLoginAndUpnFormItWrites()
        {
            // The form is DOMAIN\login followed by the UPN in parentheses, and ToString writes the
            // same text back.
            var parsed = new LoginParsed(@"CORP\jdoe (jdoe@corp.local)", true);
            Assert.Equal(("CORP", "jdoe", "jdoe@corp.local"), (parsed.SanDomain, parsed.SanLogin, parsed.UpnUsername));
            Assert.Equal(@"CORP\jdoe (jdoe@corp.local)", parsed.ToString());

            // Parentheses that hold no UPN stay part of the login.
            Assert.Equal("svc(reports)", new LoginParsed(@"CORP\svc(reports)", true).SanLogin);
        }

        [Fact]
        public void BaseTreeItemConverter_SkipsPropertiesItDoesNotKnow()
        {
            // The folderId property makes the item a FolderTreeItem. The unknown "state" object is
            // skipped, not an error.
            var folder = Assert.IsType<FolderTreeItem>(JsonConvert.DeserializeObject<BaseTreeItem>(
                "{\"id\":7,\"name\":\"Reports\",\"state\":{\"opened\":true},\"folderId\":3,\"childs\":[]}"));

            Assert.Equal(("Reports", (int?)3), (folder.Name, folder.FolderId));
        }
    }
}
