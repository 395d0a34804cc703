/*
 * Bundles a report record, two property arrays, banner settings, a data provider and two raw byte
 * payloads into one object. The values are fixed at construction and read back unchanged through
 * get-only properties, with nothing computed.
 */
using Cyleno.Reporter.ReportProcessing.Models;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.ReportProcessing
{
    public class WebViewReportConfiguration
    {
        public WebViewReportConfiguration(
            ReportDto reportDto,
            ReportPropertyDto[] properties,
            ReportPropertyDto[] backupProperties,
            BannersConfiguration bannersConfiguration,
            IReportDataProvider reportDataProvider,
            byte[] chartStub,
            byte[] branding)
        {
            // No argument is checked, so a null is stored and only fails when a consumer reads it.
            ReportDto = reportDto;
            Properties = properties;
            BackupProperties = backupProperties;
            BannersConfiguration = bannersConfiguration;
            ReportDataProvider = reportDataProvider;
            ChartStub = chartStub;
            Branding = branding;
        }

        public ReportDto ReportDto { get; }

        /// <summary>
        /// The array is stored by reference and not copied, so a caller can still change its
        /// elements.
        /// </summary>
        public ReportPropertyDto[] Properties { get; }

        public ReportPropertyDto[] BackupProperties { get; }

        public BannersConfiguration BannersConfiguration { get; }

        public IReportDataProvider ReportDataProvider { get; }

        public byte[] ChartStub { get; }

        public byte[] Branding { get; }
    }
}
