/*
 * Turns one report's view data into a rendered file plus a result record for the caller.
 * GenerateReport rejects null input and turns any exception that escapes into an ExceptionOccurred
 * result. The private GenerateSsrsReport overloads skip reports whose author differs from the
 * scheduling user, pick the file extension, and render the bytes through a report server or
 * locally. Rendering failures are reported to the UI log callback and the logger and come back as
 * null bytes, which CalculateReportResultType turns into an Error result. The session id and
 * output format given to the constructor apply to every report generated by one instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Threading;
using System.Web.Services.Protocols;
using Serilog;
using Serilog.Events;
using Cyleno.Reporter.SsrsClient.ReportRendering;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.SsrsClient.ReportGeneration
{

    public class SsrsReportGenerator
    {
        #region Fields

        /// <summary>
        /// Passed as the first argument to every TaskUiLogMessage call made during rendering.
        /// </summary>
        private readonly int _logSessionId;

        #endregion

        #region Properties

        private ILogger Log { get; }

        /// <summary>
        /// Async callback taking the session id, a message and its level; rendering awaits it
        /// before and after each render and in each handled failure.
        /// </summary>
        private Func<int, string, LogEventLevel, Task> TaskUiLogMessage { get; }

        /// <summary>
        /// When non-empty, only reports whose author SID matches this value, ignoring case, are
        /// generated; null or empty turns the check off.
        /// </summary>
        private string UserSid { get; }

        /// <summary>
        /// The single output format for every report; it selects both the render format and the
        /// file extension.
        /// </summary>
        private ReportRenderFormats FileFormats { get; }

        private bool DontCheckLicense { get; }
        #endregion

        #region Constructors

        public SsrsReportGenerator(ILogger log,
            Func<int, string, LogEventLevel, Task> taskUiLogAddMessageFunc,
            int logSessionId,
            string userSid,
            ReportRenderFormats fileFormats,
            bool dontCheckLicense = false)
        {
            _logSessionId = logSessionId;
            Log = log;
            TaskUiLogMessage = taskUiLogAddMessageFunc;
            UserSid = userSid;
            FileFormats = fileFormats;
            DontCheckLicense = dontCheckLicense;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Public entry point. A null reportViewData gives an Error result without rendering, and
        /// any exception thrown below is logged and returned as ExceptionOccurred, so callers
        /// always get a result object. Rendering failures are handled deeper and arrive here as an
        /// Error result.
        /// </summary>
        public async Task<ReportResultDataDto> GenerateReport(int reportId, ReportViewData reportViewData,
            ReportServerSettingsDto settingsDto,
            SqlConnectionDto sqlConnectionDto)
        {
            if (reportViewData == null)
            {
                return new ReportResultDataDto
                {
                    ResultType = ReportResultType.Error,
                    ReportId = reportId,
                };
            }
            try
            {
                return await GenerateSsrsReport(reportId, reportViewData, settingsDto, sqlConnectionDto);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to generate Report \"{ReportName}\"", reportViewData.ReportName);
                return new ReportResultDataDto
                {
                    ResultType = ReportResultType.ExceptionOccurred,
                    ReportId = reportId,
                };
            }
        }

        private async Task<ReportResultDataDto> GenerateSsrsReport(int reportId, ReportViewData viewData, ReportServerSettingsDto settingsDto, SqlConnectionDto sqlConnectionDto)
        {
            // The skip applies only when both SIDs are present and differ; if either is null or
            // empty the report is generated. Skipped results carry no ReportId.
            if (!string.IsNullOrEmpty(UserSid) && !string.IsNullOrEmpty(viewData.ReportAuthorSid) && !string.Equals(viewData.ReportAuthorSid, UserSid, StringComparison.OrdinalIgnoreCase))
            {
                Log.Info("Report {0} skipped because its author {1} is not scheduler {2}", viewData.ReportName, viewData.ReportAuthorSid, UserSid);
                return new ReportResultDataDto { ResultType = ReportResultType.SkipExport };
            }
            
            string reportFormatExtension;
            // The extension is looked up before rendering, so an unmapped format throws here and
            // GenerateReport reports ExceptionOccurred without any render attempt.
            if (ReportRenderConstants.ReportFormatExtension.TryGetValue(FileFormats, out var extension))
            {
                reportFormatExtension = extension;
            }
            else
            {
                throw new InvalidEnumArgumentException(nameof(ReportRenderFormats));
            }

            // Null bytes mean rendering failed and the failure has already been logged.
            var fileBytes = await GenerateSsrsReport(viewData, FileFormats, settingsDto, sqlConnectionDto);
            // Every character of the report name that appears in Path.GetInvalidFileNameChars
            // becomes an underscore before the extension is appended, e.g. "Sales/Q1" becomes
            // "Sales_Q1" plus the mapped extension.
            return new ReportResultDataDto
            {
                ReportId = reportId,
                ResultType = CalculateReportResultType(viewData, fileBytes),
                FileBytes = fileBytes,
                DisplayName = viewData.ReportName,
                Description = viewData.ReportDescription,
                FileName = $"{new string(viewData.ReportName.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray())}{reportFormatExtension}"
            };
        }

        /// <summary>
        /// Missing bytes always give Error; otherwise the report's restriction state selects the
        /// result type. An unlisted RestrictionType throws, which GenerateReport turns into
        /// ExceptionOccurred.
        /// </summary>
        private ReportResultType CalculateReportResultType(ReportViewData reportViewData, byte[] fileBytes)
        {
            if (fileBytes == null)
            {
                return ReportResultType.Error;
            }

            switch (reportViewData.RestrictionType)
            {
                case RestrictionType.Restricted:
                    return ReportResultType.Ok;
                case RestrictionType.ApproachingLimit:
                case RestrictionType.BelowLimit:
                    return ReportResultType.GoodLicense;
                case RestrictionType.LicenseExceeded:
                case RestrictionType.NoLicense:
                    return ReportResultType.Error;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// ReportServiceEnabled selects the renderer. The remote renderer needs the server settings
        /// and SQL connection, while the local one needs only the view data. Each renderer is
        /// disposed right after Render. Handled failures reach the final log line and return null
        /// instead of throwing.
        /// </summary>
        private async Task<byte[]> GenerateSsrsReport(ReportViewData viewData, ReportRenderFormats format, ReportServerSettingsDto settingsDto, SqlConnectionDto sqlConnectionDto)
        {
            try
            {
                byte[] reportData;

                if (settingsDto.ReportServiceEnabled)
                {
                    await TaskUiLogMessage(_logSessionId, $"Generating ssrs report ({viewData.ReportName}) using ssrs server...", LogEventLevel.Information);
                    using (var renderer = new ReportRemoteRenderer(viewData, settingsDto, sqlConnectionDto))
                    {
                        reportData = renderer.Render(format, CancellationToken.None);
                    }

                    await TaskUiLogMessage(_logSessionId, $"Finished generating ssrs report ({viewData.ReportName}) using ssrs server", LogEventLevel.Information);
                }
                else
                {
                    await TaskUiLogMessage(_logSessionId, $"Generating ssrs report ({viewData.ReportName}) in local mode...", LogEventLevel.Information);
                    using (var renderer = new ReportLocalRenderer(viewData))
                    {
                        reportData = renderer.Render(format, CancellationToken.None);
                    }
                    await TaskUiLogMessage(_logSessionId, $"Finished generate ssrs report ({viewData.ReportName}) in local mode", LogEventLevel.Information);
                }

                Log.Info("Report rendering completed successfully");
                return reportData;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                // An ArgumentOutOfRangeException whose ParamName is "format" is treated as an
                // unsupported output format and produces a user-facing message for server or local
                // mode; other out-of-range errors are only logged.
                if (string.Equals(ex.ParamName, "format", StringComparison.InvariantCultureIgnoreCase))
                {
                    string message = settingsDto.ReportServiceEnabled
                        ? $"Report render format \"{GetRenderFormatDisplayName(format)}\" is not supported on your SSRS server"
                        : $"Report render format \"{GetRenderFormatDisplayName(format)}\" is not supported without SSRS server";
                    await TaskUiLogMessage(_logSessionId, message, LogEventLevel.Error);
                    Log.Error(message);
                }
                Log.FunctionError(ex, nameof(GenerateSsrsReport));
            }
            catch (SoapException ex)
            {
                // SOAP faults and web exceptions both appear in the UI log as a failure to connect
                // to the server.
                await TaskUiLogMessage(_logSessionId, "Failed to connect to the SSRS server", LogEventLevel.Error);
                Log.FunctionError(ex, nameof(GenerateSsrsReport));
            }
            catch (System.Net.WebException ex)
            {
                await TaskUiLogMessage(_logSessionId, "Failed to connect to the SSRS server", LogEventLevel.Error);
                Log.FunctionError(ex, nameof(GenerateSsrsReport));
            }
            catch (Exception ex)
            {
                // A thread abort is rethrown rather than reported as an unknown error.
                if (ex is ThreadAbortException)
                {
                    throw;
                }

                await TaskUiLogMessage(_logSessionId, $"Unknown error: {ex.Message}", LogEventLevel.Error);
                Log.FunctionError(ex, nameof(GenerateSsrsReport));
            }
            // Reached only after one of the catch blocks has handled an exception.
            Log.Error("Failed to generate report \"{ViewDataReportName}\"", viewData.ReportName);
            return null;
        }

        /// <summary>
        /// Gives the name used in unsupported-format messages. Three formats get fixed upper-case
        /// names, four use their enum name, and any other value throws.
        /// </summary>
        private static string GetRenderFormatDisplayName(ReportRenderFormats format)
        {
            switch (format)
            {
                case ReportRenderFormats.Pdf:
                    return "PDF";
                case ReportRenderFormats.Csv:
                    return "CSV";
                case ReportRenderFormats.Xml:
                    return "XML";
                case ReportRenderFormats.Excel97and2000:
                case ReportRenderFormats.WordDocument:
                case ReportRenderFormats.Html40:
                case ReportRenderFormats.Tiff:
                    return format.ToString();
                default:
                    throw new ArgumentOutOfRangeException(nameof(format), format, $"Unknown Report render format");
            }
        }
        #endregion
    }
}
