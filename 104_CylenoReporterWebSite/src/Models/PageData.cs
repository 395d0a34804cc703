using System.Web.SessionState;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.WebSite.Models
{
    /// <summary>
    /// A report viewing session, kept in the ASP.NET session: the token pair the page's gRPC calls are
    /// signed with, the user, the page's title and address, the report server settings, the page number
    /// each report was left at and the report path of each displayed report.
    /// </summary>
    public class PageData : GrpcTokensHolder
    {
        private readonly HttpSessionState _session;

        public PageData(HttpSessionState session)
        {
            _session = session;
        }

        public override string AccessToken { get => Get<string>(nameof(AccessToken)); set => _session[nameof(AccessToken)] = value; }

        public override string RefreshToken { get => Get<string>(nameof(RefreshToken)); set => _session[nameof(RefreshToken)] = value; }

        public string DataCookieName { get => Get<string>(nameof(DataCookieName)); set => _session[nameof(DataCookieName)] = value; }

        public string UserName { get => Get<string>(nameof(UserName)); set => _session[nameof(UserName)] = value; }

        public string UserSid { get => Get<string>(nameof(UserSid)); set => _session[nameof(UserSid)] = value; }

        public string PageUniqueKey { get => Get<string>(nameof(PageUniqueKey)); set => _session[nameof(PageUniqueKey)] = value; }

        public string PageTitle { get => Get<string>(nameof(PageTitle)); set => _session[nameof(PageTitle)] = value; }

        public string RemoteAddress { get => Get<string>(nameof(RemoteAddress)); set => _session[nameof(RemoteAddress)] = value; }

        public ReportServerSettingsDto ReportServerSettingsDto { get => Get<ReportServerSettingsDto>(nameof(ReportServerSettingsDto)); set => _session[nameof(ReportServerSettingsDto)] = value; }

        /// <summary>The page a report was left at; a report not yet paged starts at page 1.</summary>
        public int GetPageNumber(string key) => Get<int?>("Page:" + key) ?? 1;

        /// <summary>Null forgets the page.</summary>
        public void SetPageNumber(string key, int? page) => _session["Page:" + key] = page;

        public string GetReportPath(string displayName) => Get<string>("ReportPath:" + displayName);

        public void SetReportPath(string displayName, string reportPath) => _session["ReportPath:" + displayName] = reportPath;

        private T Get<T>(string key) => _session[key] is T value ? value : default(T);
    }
}
