/*
 * Gathers the inputs for processing one report: the report DTO, current and backup property
 * arrays, the set of accessible template names, two banner settings objects and a data provider.
 * It has no logic, and every property is a plain settable value with no null check.
 */
using System.Collections.Generic;
using Cyleno.Reporter.ReportProcessing.Models;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.ReportProcessing
{
   public class RdlReportConfiguration
   {
      public ReportDto ReportDto { get; set; }

      public ReportPropertyDto[] Properties { get; set; }

      public ReportPropertyDto[] BackupProperties { get; set; }

      public ISet<string> AccessibleReportTemplateNames { get; set; }

      public ClassifiedDataBannerSettingsInfo ClassifiedDataBannerSettings { get; set; }

      public BackupBannerSettingsInfo BackupBannersSettings { get; set; }

      public IReportDataProvider ReportDataProvider { get; set; }
   }
}
