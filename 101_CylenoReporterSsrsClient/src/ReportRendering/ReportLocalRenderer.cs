/*
 * Renders a report definition in-process with LocalReport. The constructor builds the report from
 * the view data's definition text and its serialized data tables, so it must succeed before Render
 * is called. Render maps a few format names, renders to bytes and logs any warnings. Dispose
 * releases the LocalReport.
 */
using Microsoft.Reporting.WebForms;
using Serilog;
using System;
using System.IO;
using System.Threading;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.SsrsClient.ReportRendering {
	public class ReportLocalRenderer : IReportRenderer {
		private static readonly ILogger Logger = LogProvider.GetLogger(null, null, 1);

		private readonly LocalReport _localReport;

		public ReportLocalRenderer(ReportViewData viewData) {
			try {
				Logger.Info("Create local report renderer for report '{0}'", viewData.ReportName);

				_localReport = new LocalReport() {
					DisplayName = viewData.ReportName,
					EnableHyperlinks = true
				};

				// The definition text is read through a StringReader that is disposed as soon as
				// loading finishes.
				using (var textReader = new StringReader(viewData.ReportContent)) {
					_localReport.LoadReportDefinition(textReader);
				}

				// Each DataTables entry's key becomes the data source name, and its value is
				// deserialized with CustomDataTableSerializer.
				foreach (var table in viewData.DataTables) _localReport.DataSources.Add(new ReportDataSource(table.Key, CustomDataTableSerializer.Deserialize(table.Value)));
			} catch (Exception e) {
				// The error is logged and then rethrown unchanged, so callers still see the
				// original exception.
				Logger.Error(e, "Failed to create local report renderer");

				throw;
			}
		}

		public byte[] Render(ReportRenderFormats format, CancellationToken cancellationToken = default(CancellationToken)) {
			using (Logger.Operation("Start local rendering, report '{0}'", _localReport.DisplayName)) {
				// MHTML and XLSX become MHTMLELEMENT and EXCELOPENXML. Every other format is
				// passed as its enum name, upper-cased.
				if (format == ReportRenderFormats.MHTML) format = ReportRenderFormats.MHTMLELEMENT;
				else if (format == ReportRenderFormats.XLSX) format = ReportRenderFormats.EXCELOPENXML;

				// The device info turns the toolbar off. Only the warnings output is kept.
				var result = _localReport.Render(format.ToString().ToUpper(), "<DeviceInfo><Toolbar>False</Toolbar></DeviceInfo>", out _, out _, out _, out _, out var warnings);

				// Warnings can be null, so they are logged only when present.
				if (warnings != null) {
					foreach (var warning in warnings) {
						Logger.Warning("Report warning: ObjectName = \"{WarningObjectName}\" Code =\"{WarningCode} Message = \"{WarningMessage}\" Severity = \"{WarningSeverity}\"", warning.ObjectName, warning.Code, warning.Message, warning.Severity);
					}
				}

				Logger.Info($"Report render to format \"{format}\" locally successfully completed");

				return result;
			}
		}

		public void Dispose() {
			_localReport?.Dispose();
		}
	}
}
