/*
 * Publishes a report definition to an SSRS server and renders it through the ReportExecution2005
 * web service. The constructor first checks that the service is enabled. It then builds the
 * execution client from the settings, reads the server edition and version once, and publishes the
 * report, keeping the returned path. Render loads that path and renders it in the requested
 * format. Dispose releases both the execution client and the report manager.
 */
using Serilog;
using System;
using System.Threading;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SsrsClient.ReportExecution2005;
using Cyleno.Reporter.SsrsClient.ReportGeneration;
using Cyleno.StructuredLogging;
using Warning = Cyleno.Reporter.SsrsClient.ReportExecution2005.Warning;

namespace Cyleno.Reporter.SsrsClient.ReportRendering {
	public class ReportRemoteRenderer : IReportRenderer {
		private static readonly ILogger Logger = LogProvider.GetLogger(null, null, 1);

		private readonly ReportExecutionService _executionService;
		private readonly SsrsReportManager _reportManager;
		private readonly ReportServerInfo _reportServerInfo;
		private readonly string _reportPath;

		/// <summary>
		/// Servers at or above this version get MHTML and XLSX mapped to MHTMLELEMENT and
		/// EXCELOPENXML. Older servers receive the enum name unchanged.
		/// </summary>
		private readonly static Version OpenXmlFormatSupportVersion = new Version(2011, 0, 0, 0);

		public ReportRemoteRenderer(ReportViewData viewData, ReportServerSettingsDto settingsDto, SqlConnectionDto sqlConnectionDto) {
			Logger.Info("Create remote report renderer");
			// This check runs before any client is created, so a disabled service throws
			// ArgumentException without contacting the server.
			if (!settingsDto.ReportServiceEnabled) {
				throw new ArgumentException("SSRS service is disabled");
			}

			try {
				// Timeout is in milliseconds, so an SsrsTimeoutSec of 30 gives 30000.
				_executionService = new ReportExecutionService { Url = settingsDto.SsrsUri + "//ReportExecution2005.asmx", Timeout = settingsDto.SsrsTimeoutSec * 1000, Credentials = CredentialUtils.CredentialFromSettings(settingsDto) };
				_reportManager = new SsrsReportManager(settingsDto);
				// Render depends on the Version and Edition read here.
				_reportServerInfo = _reportManager.GetReportServerInfo();
				// The path returned by Publish is the one Render passes to LoadReport.
				_reportPath = _reportManager.Publish(viewData.ReportPackName, viewData.ReportName, viewData.ReportName, string.Empty, viewData.ReportContent, sqlConnectionDto);
			} catch (Exception e) {
				Logger.Error(e, "Failed to create remote report renderer");

				throw;
			}
		}

		public byte[] Render(ReportRenderFormats format, CancellationToken cancellationToken = default(CancellationToken)) {
			using (Logger.Operation("Start remote rendering")) {
				if (_reportServerInfo.Version >= OpenXmlFormatSupportVersion) {
					if (format == ReportRenderFormats.MHTML) format = ReportRenderFormats.MHTMLELEMENT;
					else if (format == ReportRenderFormats.XLSX) format = ReportRenderFormats.EXCELOPENXML;
				}

				// The published report is loaded again on every Render call, before rendering.
				_executionService.LoadReport(_reportPath, null);

				try {

					var result = _executionService.Render(format.ToString().ToUpper(), "<DeviceInfo><Toolbar>False</Toolbar></DeviceInfo>", out _, out _, out _, out var warnings, out _);

					if (warnings != null) {
						foreach (var warning in warnings) {
							Logger.Warning("Report warning: ObjectName = \"{WarningObjectName}\" Code =\"{WarningCode} Message = \"{WarningMessage}\" Severity = \"{WarningSeverity}\"", warning.ObjectName, warning.Code, warning.Message, warning.Severity);
						}
					}

					Logger.Info($"Report render to format \"{format}\" remotely successfully completed");

					return result;
				} catch (System.Web.Services.Protocols.SoapException e) {
					// On Express or Evaluation servers, a SOAP fault mentioning "rendering
					// extension" becomes an ArgumentOutOfRangeException for format. All other
					// faults are rethrown as they are.
					if ((_reportServerInfo.Edition == ReportServerEdition.Express || _reportServerInfo.Edition == ReportServerEdition.Evaluation) && e.Message.Contains("rendering extension")) {
						throw new ArgumentOutOfRangeException(nameof(format));
					}

					throw;
				}
			}
		}

		public void Dispose() {
			_executionService?.Dispose();
			_reportManager?.Dispose();
		}
	}
}
