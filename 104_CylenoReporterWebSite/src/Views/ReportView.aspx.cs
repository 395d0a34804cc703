/*
 * Shows one report in a ReportViewer control. On a request whose session has no refresh token,
 * Page_Load trades a secret from the query string or a per-secret cookie for tokens over gRPC,
 * then redirects to the same URL without the secret parameters. Later requests parse the report,
 * definition or project id, wire the viewer's event handlers and set the culture, while the data
 * itself loads on Timer1's tick through InitializeData. InitializeData checks restrictions and
 * permissions, fetches view data, and builds either a remote SSRS report or a sandboxed local
 * report. Page positions and report paths live in PageData, and failures in handlers end in
 * HandleException, which swaps the viewer for ErrorView.
 */
namespace Cyleno.Reporter.WebSite.Views
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Security.Permissions;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;

	using Grpc.Core;

	using Microsoft.Reporting.WebForms;

	using Serilog;
	using Serilog.Events;

	using Cyleno.Reporter.GrpcShared;
	using Cyleno.Reporter.Shared;
	using Cyleno.Reporter.Shared.Dtos;
	using Cyleno.Reporter.Shared.Enums;
	using Cyleno.Reporter.Shared.Exceptions;
	using Cyleno.Reporter.Shared.Infos.Reports;
	using Cyleno.Reporter.SsrsClient.ReportGeneration;
	using Cyleno.Reporter.WebSite.Extensions;
	using Cyleno.Reporter.WebSite.Models;
	using Cyleno.Reporter.WebSite.Views.Controls;
	using Cyleno.StructuredLogging;
	using Cyleno.StructuredLogging.Context;

	public partial class ReportView : Page
	{
		#region Fields
		private static readonly object Locker = new object();
		/// <summary>
		/// Each page instance gets its own logger whose name carries a process-wide sequence
		/// number; the third instance created logs as ReportView[3]. Interlocked keeps the
		/// increment atomic when concurrent requests build pages at the same time.
		/// </summary>
		private ILogger Log { get; } = LogProvider.GetLogger($"{nameof(ReportView)}[{Interlocked.Increment(ref _classInstanceCounter)}]");
		private static int _classInstanceCounter = 0;

		/// <summary>
		/// Opened at the start of Page_Load and disposed in OnLoadComplete, so it spans the load
		/// phase of a request.
		/// </summary>
		private LogOperation _pageLoadLogOperation;
		/// <summary>
		/// Opened by a PreRender handler on the viewer and disposed by its Unload handler, so it
		/// times rendering.
		/// </summary>
		private LogOperation _reportRenderingLogOperation;
		#endregion

		#region Properties
		/// <summary>
		/// Set from the query string in Page_Load; InitializeData uses the first one that has a
		/// value, in the order report, definition, project.
		/// </summary>
		private int? ReportId { get; set; }
		private int? DefinitionId { get; set; }
		private int? ProjectId { get; set; }
		/// <summary>
		/// Passed on only with a definition request.
		/// </summary>
		private string ParametersKey { get; set; }
		/// <summary>
		/// Log label for the last id parsed, such as "reportId[5]"; it is still null when Page_Load
		/// opens its log operations.
		/// </summary>
		private string ReportIdString { get; set; }
		/// <summary>
		/// Keeps Timer1_OnTick from running InitializeData a second time on the same page instance.
		/// </summary>
		private bool ReportLoaded { get; set; }
		/// <summary>
		/// Wraps the session, so the token, user, page numbers and report paths it holds outlive a
		/// single request.
		/// </summary>
		private PageData PageData { get; set; } = null;
		private GrpcJwtWrapper GrpcJwtWrapper { get; set; } = null;
		public GrpcReportServiceClient GrpcReportServiceClient { get; private set; }
		#endregion

		#region Protected methods
		protected void Page_Load(object sender, EventArgs e)
		{
			// ReportIdString has not been parsed yet here, so the query string, with the secret
			// masked by GetQueryForLog, labels this operation.
			_pageLoadLogOperation = Log.Operation("PageProcessing", ReportIdString + " " + GetQueryForLog());

			using (var loggingOperation = Log.Operation(ReportIdString + " " + GetQueryForLog(), default(LogEventLevel?), nameof(Page_Load)))
			{
				// A logger that failed to initialise stops the request with a 500 error instead of
				// running unlogged.
				if (Log.TryGetLoggingException(out var loggingException))
				{
					throw new InternalErrorException($"Failed to initiate logging: {loggingException.Message}", 500, loggingException);
				}
				// Order matters: PageData wraps the session, the JWT wrapper works with that
				// PageData, and the client sends its calls through the wrapper, so all three must
				// exist before any gRPC call.
				PageData = new PageData(Session);
				GrpcJwtWrapper = new GrpcJwtWrapper(Global.GrpcChannel, PageData);
				GrpcReportServiceClient = new GrpcReportServiceClient(Global.GrpcChannel, GrpcJwtWrapper);
				// No refresh token in the session marks the first visit: a secret is exchanged for
				// tokens, and the request ends in a redirect.
				if (PageData.RefreshToken == null)
				{
					// A secret taken from the query string is passed on as encrypted; only a
					// secret read from the cookie is passed as plain.
					var secret = Request.QueryString["secret"];
					var isSecretEncrypted = true;
					var secretId = Request.QueryString["secret_id"];

					// secret_id names a cookie; secret_id=42 reads reporter_pd_42, and a non-empty
					// "secret" entry in it replaces the query secret.
					if (!string.IsNullOrWhiteSpace(secretId))
					{
						PageData.DataCookieName = string.Format("reporter_pd_{0}", secretId);
						if (Request.Cookies.TryReadCookieDtoValues(PageData.DataCookieName, out var cookieValues) &&
							cookieValues.TryGetValue("secret", out var cookieSecret) && cookieSecret is object && !string.IsNullOrEmpty(cookieSecret))
						{
							secret = cookieSecret;
							isSecretEncrypted = false;
						}
					}

					// With neither the query nor the cookie giving a secret, the request is
					// rejected as bad.
					if (string.IsNullOrWhiteSpace(secret))
					{
						Log.Info("Invalid query string - secret key not found");
						throw new BadRequestException("Invalid query string");
					}

					GrpcProto.GrpcRefreshedTokenResponse reportSecretInfo;

					try
					{
						// Asks the server to turn the secret into tokens; the reply also carries
						// the user name and SID copied into PageData below.
						reportSecretInfo = GrpcJwtWrapper.UpdateTokenFromSecret(secret, isSecretEncrypted);
					}
					catch (RpcException ex)
					{
						// A ResourceExhausted status becomes a user-facing "direct link access is
						// disabled" error; any other RPC failure is rethrown unchanged.
						if (ex.StatusCode == StatusCode.ResourceExhausted)
						{
							throw new BadRequestException("Direct link access is disabled");
						}
						else
						{
							throw;
						}
					}

					PageData.UserName = reportSecretInfo.User;
					PageData.UserSid = reportSecretInfo.UserSid;
					// A fresh GUID per token exchange; MakePageKey prefixes every stored
					// page-number key with it.
					PageData.PageUniqueKey = Guid.NewGuid().ToString();

					PageData.PageTitle = "Generating report...";
					// Shows the address alone when the host name matches it, otherwise "host
					// (address)".
					PageData.RemoteAddress =
						Request.UserHostAddress.EqualsInv(Request.UserHostName, true) ?
						Request.UserHostAddress :
						Request.UserHostName + " (" + Request.UserHostAddress + ")";

					var uriBuilder = new UriBuilder(Request.Url);

					var queryCol = HttpUtility.ParseQueryString(uriBuilder.Query);
					var queryParams = queryCol.Keys.Cast<string>().Select(key => new { key, value = queryCol[key] }).ToList();
					// Rebuilds the query without secret and secret_id and re-encodes the rest, so
					// ?reportId=5&secret=x becomes ?reportId=5; a key repeated in the query is
					// written once, its values joined with commas.
					uriBuilder.Query = string.Join("&", queryParams.Where(v => !v.key.EqualsInv("secret", true) && !v.key.EqualsInv("secret_id", true)).Select(v => HttpUtility.UrlEncode(v.key) + "=" + HttpUtility.UrlEncode(v.value)));
					// Passing false leaves the response running so the cookie expiry below is
					// still sent; the return then skips the rest of Page_Load for this request.
					Response.Redirect(uriBuilder.Uri.PathAndQuery, false);
					// A cookie dated a year back tells the browser to drop the data cookie, if one
					// was sent.
					if (Request.Cookies[PageData.DataCookieName] is object)
						(Response.Cookies[PageData.DataCookieName] ?? new HttpCookie("")).Expires = DateTime.Now.AddYears(-1);
					return;
				}

				// Unknown names are ignored, only the first value of a repeated name is read, and
				// an id that is not an integer is skipped without error. Each parsed id overwrites
				// ReportIdString, so the label shows the last id in the query while InitializeData
				// still prefers reportId.
				foreach (var queryParam in Request.QueryString)
				{
					try
					{
						var name = queryParam as string;
						if (string.IsNullOrEmpty(name))
						{
							continue;
						}

						var value = Request.QueryString.GetValues(name)?.FirstOrDefault();
						if (value == null)
						{
							continue;
						}

						if (string.Equals(name, "secret", StringComparison.OrdinalIgnoreCase))
						{
							continue;
						}
						else if (string.Equals(name, "reportId", StringComparison.OrdinalIgnoreCase))
						{
							if (int.TryParse(value, out int reportId))
							{
								ReportId = reportId;
								ReportIdString = $"reportId[{reportId}]";
							}
						}
						else if (string.Equals(name, "definitionId", StringComparison.OrdinalIgnoreCase))
						{
							if (int.TryParse(value, out int definitionId))
							{
								DefinitionId = definitionId;
								ReportIdString = $"definitionId[{definitionId}]";
							}
						}
						else if (string.Equals(name, "projectId", StringComparison.OrdinalIgnoreCase))
						{
							if (int.TryParse(value, out int projectId))
							{
								ProjectId = projectId;
								ReportIdString = $"projectId[{projectId}]";
							}
						}
						else if (string.Equals(name, "parametersKey", StringComparison.OrdinalIgnoreCase))
						{
							ParametersKey = value;
						}

						// Refreshed after each parameter so the operation's finish text carries
						// the latest label.
						loggingOperation.FinishOperationText = ReportIdString;
					}
					catch (Exception ex)
					{
						// Any failure while reading a parameter is logged and reported as a bad
						// query string.
						Log.FunctionError(ex, nameof(Page_Load));
						throw new BadRequestException("Invalid query string");
					}
				}

				ReportViewerScriptManager.EnablePageMethods = true;
				ReportViewerScriptManager.LoadScriptsBeforeUI = true;

				// Handlers are attached on every request because each request builds a new page
				// instance with a new viewer control.
				ReportViewer.LocalReport.SubreportProcessing += ReportViewerLocalSubReportProcessing;
				ReportViewer.Drillthrough += ReportViewerDrillthrough;
				ReportViewer.ReportError += ReportViewerReportError;
				ReportViewer.PageNavigation += ReportViewPageNavigation;
				ReportViewer.ReportRefresh += ReportViewReportRefresh;
				ReportViewer.PreRender += ReportViewPreRender;
				ReportViewer.Back += ReportViewBack;
				// The rendering operation is paired with the Unload handler below; the
				// null-conditional dispose covers an Unload that had no PreRender before it.
				ReportViewer.PreRender += (o, args) => _reportRenderingLogOperation = Log.Operation("ReportViewer Rendering", ReportIdString + " " + GetQueryForLog());
				ReportViewer.Unload += (o, args) => { _reportRenderingLogOperation?.Dispose(); _reportRenderingLogOperation = null; };

				// Verbose event tracing is added only when detailed logging is switched on
				// globally.
				if (Global.DetailedLogging)
				{
					SubscribeToEventsForLogging();
				}

				ReportViewer.EnableTelemetry = false;
				ReportViewer.AsyncRendering = true;
				ReportViewer.ShowParameterPrompts = false;
				ReportViewer.ShowPrintButton = true;
				// The first Accept-Language entry picks the culture; "de" becomes the specific
				// culture de-DE. An entry the runtime cannot resolve, such as one carrying a
				// quality suffix, is logged as a warning and the thread culture stays as it was.
				if (Request.UserLanguages != null && Request.UserLanguages.Any())
				{
					var cultureName = Request.UserLanguages.First();
					try
					{
						var customCulture = CultureInfo.CreateSpecificCulture(cultureName);
						Thread.CurrentThread.CurrentCulture = customCulture;
						Thread.CurrentThread.CurrentUICulture = customCulture;
					}
					catch (CultureNotFoundException)
					{
						Log.Warn($"Culture with name '{cultureName}' is not supported");
					}
				}
			}
		}

		protected void Timer1_OnTick(object sender, EventArgs e)
		{
			try
			{
				// To hide "waiting" circle, we should turn off this Timer control
				Timer1.Enabled = false;

				if (!ReportLoaded)
				{
					// Set before InitializeData, so a failure is not retried on this instance;
					// LoadingDiv is hidden here only on success, and HandleException hides it on
					// failure.
					ReportLoaded = true;
					InitializeData();
					LoadingDiv.Visible = false;
				}
			}
			catch (Exception ex)
			{
				// Any load failure shows the error view in place of the report.
				HandleException(ex);
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Returns the raw query when it has no secret; otherwise the query is rebuilt with the
		/// value replaced, so ?reportId=5&amp;secret=abc logs as ?reportId=5&amp;secret=***.
		/// </summary>
		private string GetQueryForLog()
		{
			var query = Request.Url.Query;
			var queryCol = HttpUtility.ParseQueryString(query);
			if (queryCol["secret"] == null)
			{
				return query;
			}

			queryCol["secret"] = "***";
			return "?" + queryCol;
		}

		private void InitializeData()
		{
			string sid;
			using (var loggingOperation = Log.Operation(ReportIdString + " " + GetQueryForLog(), default(LogEventLevel?), nameof(InitializeData)))
			{
				// Returns without doing anything when Page_Load did not build the session data or
				// the client.
				if (PageData == null || GrpcReportServiceClient == null)
				{
					return;
				}

				// Fetched first because ReportServiceEnabled decides both the flag sent in each
				// data request and whether the report is built remote or local.
				var serverSettings = GrpcReportServiceClient.GetReportServiceSettings();
				PageData.ReportServerSettingsDto = serverSettings;
				sid = PageData.UserSid;

				// Only a report id goes through the restriction check; every restriction other
				// than None becomes a specific exception for the caller's handler.
				if (ReportId is int reportId)
				{
					var restrictionType = GrpcReportServiceClient.GetReportRestrictionType(reportId);
					switch (restrictionType)
					{
						case RestrictionType.None:
							break;
						case RestrictionType.IncompatibleLicense:
							throw new IncompatibleLicenseException("This report is unavailable with currently installed license");
						case RestrictionType.CommunityLimitReached:
							throw new CommunityLimitReachedException($"You cannot use more than {1} reports in Comunity Edition");
						case RestrictionType.InfrastructureObjectDeleted:
						case RestrictionType.InfrastructureObjectNotPresent:
							throw new IncompatibleInfrastructureException("You cannot use this report. Required infrastructure is missing.");
						default:
							throw new ArgumentOutOfRangeException(nameof(restrictionType), restrictionType, "Unsupported restriction type");
					}
				}

				// Task.Run runs the async calls on the thread pool, away from the request's
				// synchronization context, and .Result blocks until they finish. Exceptions thrown
				// inside, AccessDeniedException included, reach the caller wrapped in an
				// AggregateException. The lambda yields null when no id was given or the reply is
				// not a ReportViewData.
				var status = Task.Run(async () =>
				{
					if (ReportId is int id)
					{
						if (!GrpcReportServiceClient.CheckReportViewPermission(id, GrpcProto.ViewDataType.Report, sid))
						{
							throw new AccessDeniedException("You do not have access to this report");
						}
						return await GrpcReportServiceClient.GetReportViewData(ViewDataRequest.ReportDataRequest(id, sid, false, serverSettings.ReportServiceEnabled), PageData.RemoteAddress) as ReportViewData;
					}

					if (DefinitionId is int definitionId)
					{
						if (!GrpcReportServiceClient.CheckReportViewPermission(definitionId, GrpcProto.ViewDataType.Reporttemplate, sid))
						{
							throw new AccessDeniedException("You do not have access to this report");
						}
						return await GrpcReportServiceClient.GetReportViewData(ViewDataRequest.ReportTemplateRequest(definitionId, ParametersKey, sid, false, serverSettings.ReportServiceEnabled), PageData.RemoteAddress) as ReportViewData;
					}

					if (ProjectId is int projectId)
					{
						if (!GrpcReportServiceClient.CheckReportViewPermission(projectId, GrpcProto.ViewDataType.Deploymentproject, sid))
						{
							throw new AccessDeniedException("You do not have access to this report");
						}
						return await GrpcReportServiceClient.GetReportViewData(ViewDataRequest.DeploymentProjectRequest(projectId, sid, serverSettings.ReportServiceEnabled), PageData.RemoteAddress) as ReportViewData;
					}

					return null as ReportViewData;
				}).Result;

				// A null result, whether no id was given or the reply had another type, is
				// reported as an invalid request.
				if (status == null)
				{
					throw new BadRequestException("Invalid request");
				}

				if (serverSettings.ReportServiceEnabled)
				{
					UpdateRemoteReport(status, serverSettings);
				}
				else
				{
					ReportViewer.ProcessingMode = ProcessingMode.Local;
					// Local reports get only execution permission in the sandbox AppDomain, so
					// report expressions stay limited by sandboxing.
					var sandboxPermissions = new System.Security.PermissionSet(PermissionState.None);
					sandboxPermissions.AddPermission(new SecurityPermission(SecurityPermissionFlag.Execution));
					ReportViewer.LocalReport.SetBasePermissionsForSandboxAppDomain(sandboxPermissions);
					UpdateLocalReport(status, ReportViewer.LocalReport);
				}

				// Replaces the "Generating report..." title with the report name.
				SetTitle(status.ReportName);

				// Records the report's path under its display name; ReportViewReportRefresh looks
				// paths up by display name.
				PageData.SetReportPath(status.ReportName, status.ReportName);

				using (Log.Operation(null, default(LogEventLevel?), "ReportViewer DataBinding"))
				{
					// Binds inside its own log operation so the viewer's data-binding time is
					// measured apart from the data fetch.
					ReportViewer.DataBind();
				}
			}
		}

		/// <summary>
		/// Clears the viewer's data sources, then adds each serialized table under its dataset name
		/// before loading the main definition from XML text. Each subreport definition is loaded
		/// under its key; subreport data arrives later through the SubreportProcessing handler.
		/// </summary>
		private void UpdateLocalReport(ReportViewData reportViewData, LocalReport localReport)
		{
			using (Log.Operation())
			{
				localReport.DisplayName = reportViewData.ReportName;
				localReport.DataSources.Clear();

				foreach (var dataTablePair in reportViewData.DataTables)
				{
					var dataTable = CustomDataTableSerializer.Deserialize(dataTablePair.Value);
					localReport.DataSources.Add(new ReportDataSource(dataTablePair.Key, dataTable));
				}

				localReport.Refresh();

				localReport.EnableHyperlinks = true;
				using (var reportContent = new StringReader(reportViewData.ReportContent))
				{
					localReport.LoadReportDefinition(reportContent);
				}

				foreach (var subReportPair in reportViewData.SubReports)
				{
					var subReport = subReportPair.Value;
					using (var reportContent = new StringReader(subReport.ReportContent))
					{
						localReport.LoadSubreportDefinition(subReportPair.Key, reportContent);
					}
				}
			}
		}

		/// <summary>
		/// Applies the TLS policy for the SSRS address, publishes the report and its subreports to
		/// that server, and points the viewer at the path Publish returns. The manager is disposed
		/// once publishing is done; afterwards the viewer uses the URL, credentials and timeout set
		/// here.
		/// </summary>
		public void UpdateRemoteReport(ReportViewData reportViewData, ReportServerSettingsDto settingsDto)
		{
			using (Log.Operation())
			{
				ReportViewer.ProcessingMode = ProcessingMode.Remote;
				var userName = PageData.UserName;

				ConfigureServicePointManager(settingsDto.SsrsUri);

				using (var ssrsManager = new SsrsReportManager(settingsDto))
				{
					ReportViewer.ServerReport.ReportServerUrl = new Uri(settingsDto.SsrsUri);
					ReportViewer.ServerReport.ReportServerCredentials = new ReportServerCredentials(settingsDto);
					// The setting is in seconds and the viewer expects milliseconds, so 90 seconds
					// gives 90000.
					ReportViewer.ServerReport.Timeout = (int)(settingsDto.SsrsTimeoutSec * 1000);
					ReportViewer.ServerReport.DisplayName = reportViewData.ReportName;
					ReportViewer.EnableViewState = true;

					SqlConnectionDto connectionString = GrpcReportServiceClient.GetSqlConnectionInfo();

					ReportViewer.ServerReport.ReportPath = ssrsManager.Publish(reportViewData.ReportPackName, reportViewData.ReportName, reportViewData.ReportName, userName, reportViewData.ReportContent, connectionString);

					foreach (var subReportPair in reportViewData.SubReports)
					{
						var subReport = subReportPair.Value;
						ssrsManager.PublishSubReport(subReport.ReportPackName, subReportPair.Key, subReport.ReportContent, connectionString);
					}
				}
			}
		}

		/// <summary>
		/// An empty or null title keeps the stored title, and Page.Title is set from PageData only
		/// when PageData exists; OnLoadComplete passes null just to reapply the stored title.
		/// </summary>
		private void SetTitle(string title)
		{
			if (!string.IsNullOrEmpty(title) && PageData != null)
				PageData.PageTitle = title;
			if (PageData != null)
				Page.Title = PageData.PageTitle;
		}

		private void HandleException(Exception ex)
		{
			// && binds tighter than ||, so this matches a gRPC failure whose remote type name is
			// BadRefreshTokenException, or a local BadRefreshTokenException; either is re-wrapped
			// with a session-expired message.
			if (ex is GrpcCallException grpcCallException &&
				grpcCallException.TypeName.EqualsInv(nameof(BadRefreshTokenException), true) ||
				ex is BadRefreshTokenException)
			{
				var message = "Report viewing session has expired.";
				ex = new BadRefreshTokenException(message, innerException: ex);
			}

			Log.Error(ex, "ReportViewer error " + ReportIdString + " " + GetQueryForLog());
			// The viewer and loading indicator are hidden and the error control shown, so the user
			// sees only the message.
			ErrorView.MessageContent = ex.GetNormalMessage("\r\n\t");
			Page.Title = ErrorView.MessageName;
			ReportViewer.Visible = false;
			LoadingDiv.Visible = false;
			ErrorView.Visible = true;
		}

		private void ConfigureServicePointManager(string url)
		{
			// Acts only on an absolute https address; http or unparsable addresses leave the
			// settings untouched.
			if (Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.Scheme == Uri.UriSchemeHttps)
			{
				NetSecPolicyConfigDto netSecPolicyConfigDto = GrpcReportServiceClient.GetNetSecPolicyConfigInfo();
				var policy = new MelneRio.NetSec.NetSecPolicy
				{
					UseSystemWebProxy = netSecPolicyConfigDto.UseSystemWebProxy,
					SslProtocols = netSecPolicyConfigDto.SslProtocols,
					SslRevocationMode = netSecPolicyConfigDto.SslRevocationMode,
					IgnoreCylenoSslErrors = netSecPolicyConfigDto.IgnoreCylenoSslErrors,
					IgnoreSslErrors = netSecPolicyConfigDto.IgnoreSslErrors
				};

				var trustedThumbprints = GrpcReportServiceClient.GetTrustedThumbprints();

				// Only thumbprints for the SSRS host and port are added; for host ssrs on port
				// 443, entries for any other host or port are skipped.
				foreach (var thumbprint in trustedThumbprints.Where(t => t.HostName == uri.Host && t.Port == uri.Port))
				{
					policy.AddTrustedSslThumbprint(thumbprint.HostName, thumbprint.Port, thumbprint.Thumbprint);
				}

				policy.ConfigureServicePointManager();
			}
		}

		/// <summary>
		/// Adds verbose traces next to the functional handlers; they were subscribed earlier, so
		/// they run first.
		/// </summary>
		private void SubscribeToEventsForLogging()
		{
			ReportViewer.DataBinding += (o, args) => Log.Verbose("ReportViewer.DataBinding event");
			ReportViewer.Disposed += (o, args) => Log.Verbose("ReportViewer.Disposed event");
			ReportViewer.Load += (o, args) => Log.Verbose("ReportViewer.Load event");
			ReportViewer.Unload += (o, args) => Log.Verbose("ReportViewer.Unload event");
			ReportViewer.Init += (o, args) => Log.Verbose("ReportViewer.Init event");
			ReportViewer.Back += (o, args) => Log.Verbose("ReportViewer.Back event");
			ReportViewer.BookmarkNavigation += (o, args) => Log.Verbose("ReportViewer.BookmarkNavigation event");
			ReportViewer.DocumentMapNavigation += (o, args) => Log.Verbose("ReportViewer.DocumentMapNavigation event");
			ReportViewer.Drillthrough += (o, args) => Log.Verbose("ReportViewer.Drillthrough event");
			ReportViewer.PageNavigation += (o, args) => Log.Verbose("ReportViewer.PageNavigation event");
			ReportViewer.ReportError += (o, args) => Log.Verbose("ReportViewer.ReportError event");
			ReportViewer.ReportRefresh += (o, args) => Log.Verbose("ReportViewer.ReportRefresh event");
			ReportViewer.Search += (o, args) => Log.Verbose("ReportViewer.Search event");
			ReportViewer.Sort += (o, args) => Log.Verbose("ReportViewer.Sort event");
			ReportViewer.SubmittingDataSourceCredentials += (o, args) => Log.Verbose("ReportViewer.SubmittingDataSourceCredentials event");
			ReportViewer.SubmittingParameterValues += (o, args) => Log.Verbose("ReportViewer.SubmittingParameterValues event");
			ReportViewer.Toggle += (o, args) => Log.Verbose("ReportViewer.Toggle event");
		}

		private void ReportViewerDrillthrough(object sender, DrillthroughEventArgs e)
		{
			try
			{
				Log.Info("Drillthrough report");

				// In remote mode the server renders the drillthrough itself; only " subreport" is
				// appended to the display name, which also changes the key MakePageKey builds.
				if (ReportViewer.ProcessingMode == ProcessingMode.Remote)
				{
					if (sender is ReportViewer serverReportViewer && e.Report is ServerReport serverReport)
					{
						serverReport.DisplayName = serverReportViewer.ServerReport.DisplayName + " subreport";
					}
					return;
				}

				var report = (LocalReport)e.Report;
				// Keeps the first value of each drillthrough parameter, or an empty string when it
				// has none.
				var parameters = report.OriginalParametersToDrillthrough.ToDictionary(k => k.Name, v => v.Values.Cast<string>().FirstOrDefault() ?? string.Empty);

				UpdateReportViewDrillthrough(report, e.ReportPath, parameters);
				ReportViewer.DataBind();
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		private void ReportViewerLocalSubReportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			try
			{
				Log.Info("SubReport processing");

				// Runs for each subreport instance the local report processes; data is fetched by
				// subreport path and parameters, and a null reply leaves the subreport without
				// data sources.
				var parameters = e.Parameters.ToDictionary(k => k.Name, v => v.Values.FirstOrDefault() ?? string.Empty);
				var reportViewData = Task.Run(async () =>
				{
					return await GrpcReportServiceClient.GetReportViewData(ViewDataRequest.SubreportRequest(e.ReportPath, parameters, PageData.UserSid, false), PageData.RemoteAddress);
				}).Result as ReportViewData;
				if (reportViewData == null) return;

				foreach (var dataTablePair in reportViewData.DataTables)
				{
					var dataTable = CustomDataTableSerializer.Deserialize(dataTablePair.Value);
					e.DataSources.Add(new ReportDataSource(dataTablePair.Key, dataTable));
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		private void ReportViewerReportError(object sender, ReportErrorEventArgs e)
		{
			if (e.Exception is ReportServerException rsException)
			{
				// Two SSRS error codes get explanatory messages; rsProcessingAborted prefers the
				// inner exception's message when there is one.
				switch (rsException.ErrorCode)
				{
					case "rsExecutionNotFound":
						HandleException(
							new AggregateException(
								"Failed to load the report. The connection session to the external SSRS server may have been expired. Make sure the connection timeout setting on the SSRS server is configured according to your needs and increase it's value if needed.",
								rsException));
						break;
					case "rsProcessingAborted":
						HandleException(
							new AggregateException(
								rsException.InnerException == null ? "Failed to load the report. The report processing timeout on the SSRS server may have been expired. Make sure the report processing timeout setting on the SSRS server is configured according to your needs and increase it's value if needed." : rsException.InnerException.Message,
								rsException));
						break;
					default:
						HandleException(e.Exception);
						break;
				}
			}
			else
			{
				HandleException(e.Exception);
			}
			// Marks the error as handled, so the viewer does not show its own error output next to
			// ErrorView.
			e.Handled = true;
		}

		protected override void OnLoadComplete(EventArgs e)
		{
			base.OnLoadComplete(e);
			// Reapplies the stored title after load, including on the redirect path, then closes
			// the page-load operation opened in Page_Load.
			SetTitle(null);

			_pageLoadLogOperation?.Dispose();
		}

		/// <summary>
		/// Keys look like "&lt;guid&gt;-Main-Sales" for a local report named Sales and
		/// "&lt;guid&gt;-Drillthrough-Sales subreport" after a drillthrough; remote keys also
		/// include the server report path.
		/// </summary>
		private static string MakePageKey(ReportViewer reportViewer, string pageUniqueKey)
		{
			return
				reportViewer.ProcessingMode == ProcessingMode.Remote ?
				string.Join("-", pageUniqueKey, reportViewer.LocalReport.IsDrillthroughReport ? "Drillthrough" : "Main", reportViewer.ServerReport.ReportPath, reportViewer.ServerReport.DisplayName) :
				string.Join("-", pageUniqueKey, reportViewer.LocalReport.IsDrillthroughReport ? "Drillthrough" : "Main", reportViewer.LocalReport.DisplayName);
		}

		/// <summary>
		/// Stores the page the user moved to, so ReportViewPreRender can restore it on a later
		/// request.
		/// </summary>
		private void ReportViewPageNavigation(object sender, PageNavigationEventArgs e)
		{
			try
			{
				if (sender is ReportViewer reportViewer)
				{
					var key = MakePageKey(reportViewer, PageData.PageUniqueKey);
					PageData.SetPageNumber(key, e.NewPage);
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>
		/// Sets the viewer's current page from the stored number before rendering.
		/// </summary>
		private void ReportViewPreRender(object sender, EventArgs e)
		{
			try
			{
				if (sender is ReportViewer reportViewer)
				{
					var key = MakePageKey(reportViewer, PageData.PageUniqueKey);
					reportViewer.CurrentPage = PageData.GetPageNumber(key);
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>
		/// Clears the page stored under the key of the report shown when Back is raised.
		/// </summary>
		private void ReportViewBack(object sender, BackEventArgs e)
		{
			try
			{
				if (sender is ReportViewer reportViewer)
				{
					var key = MakePageKey(reportViewer, PageData.PageUniqueKey);
					PageData.SetPageNumber(key, null);
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>
		/// Refresh report data.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ReportViewReportRefresh(object sender, CancelEventArgs e)
		{
			// Only local processing is handled here; a remote refresh does nothing in this method.
			if (!(sender is ReportViewer localReport))
			{
				return;
			}

			using (var loggingOperation = Log.Operation(ReportIdString + " " + GetQueryForLog(), default(LogEventLevel?), nameof(ReportViewReportRefresh)))
			{
				try
				{
					if (localReport.ProcessingMode == ProcessingMode.Local)
					{
						if (localReport.LocalReport.IsDrillthroughReport)
						{
							var parameters = localReport.LocalReport.OriginalParametersToDrillthrough.ToDictionary(k => k.Name, v => v.Values.Cast<string>().FirstOrDefault() ?? string.Empty);
							// The path comes from the display name recorded by
							// UpdateReportViewDrillthrough; a missing entry raises an error.
							var reportPath = PageData.GetReportPath(localReport.LocalReport.DisplayName) ?? throw new InvalidOperationException($"The path to report \"{localReport.LocalReport.DisplayName}\" not found");

							// Unsubscribed first because UpdateReportViewDrillthrough subscribes
							// the handler again; without this, each refresh would add one more
							// call per subreport.
							ReportViewer.LocalReport.SubreportProcessing -= ReportViewerLocalSubReportProcessing;
							UpdateReportViewDrillthrough(localReport.LocalReport, reportPath, parameters);
						}
						else
						{
							// A main report is rebuilt from the start, permission checks included.
							InitializeData();
						}
					}
				}
				catch (Exception ex)
				{
					HandleException(ex);
				}
			}
		}

		/// <summary>
		/// Fetches the drillthrough target's data by path and parameters and loads it into the
		/// given local report. UpdateLocalReport sets the display name to the report's own name,
		/// and " subreport" is appended after it, so "Sales" becomes "Sales subreport". That name
		/// is then mapped to the path so a later refresh can find it.
		/// </summary>
		private void UpdateReportViewDrillthrough(LocalReport report, string reportPath, IDictionary<string, string> parameters)
		{
			using (var loggingOperation = Log.Operation(ReportIdString + " " + reportPath, default(LogEventLevel?), nameof(UpdateReportViewDrillthrough)))
			{
				var reportViewDrillthroughData = Task.Run(async () =>
				{
					return await GrpcReportServiceClient.GetReportViewData(ViewDataRequest.DrillthroughRequest(reportPath, parameters, PageData.UserSid, false), PageData.RemoteAddress);
				}).Result as ReportViewData;
				// A missing target is reported as a bad request with a 404 code.
				if (reportViewDrillthroughData == null)
				{
					throw new BadRequestException($"Report template with name \"{reportPath}\" not found", 404);
				}

				report.SubreportProcessing += ReportViewerLocalSubReportProcessing;

				UpdateLocalReport(reportViewDrillthroughData, report);

				report.DisplayName += " subreport";
				PageData.SetReportPath(report.DisplayName, reportPath);
			}
		}
		#endregion
	}
}
