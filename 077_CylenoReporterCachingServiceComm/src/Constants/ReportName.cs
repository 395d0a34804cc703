/*
 * Maps a report template identifier to a fixed name and description for its data collection task.
 * Because the setters are private, Create is the only way to set Name and Description from outside
 * this class. Every call builds a new instance, and identifiers outside the known set throw
 * ArgumentOutOfRangeException.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Constants;

/// <summary>
/// Reports names
/// </summary>
public class ReportName
{
    /// <summary>
    /// Имя задачи.
    /// </summary>
    public string Name { get; private set; }
    /// <summary>
    /// Описание
    /// </summary>
    public string Description { get; private set; }

    /// <summary>
    /// Получить имя по идентификатору отчета <see cref="ReportID"/>.
    /// </summary>
    /// <param name="reportReportTemplateUid">Идентификатор отчета <see cref="ReportID"/>.</param>
    /// <returns>Имя задачи.</returns>
    public static ReportName Create(Guid reportReportTemplateUid)
    {
        // Guid.ToString() returns the lowercase hyphenated form, so the match works whatever
        // casing the Guid was parsed from: Guid.Parse("E5F36E2F-DC78-4418-B963-39F267DB75D8")
        // yields the Job History entry. The last five keys equal the Id values of the five
        // CollectorSettingsBase subclasses, so a collector's Id can be passed here directly.
        return reportReportTemplateUid.ToString() switch
        {
            "826c90df-3d1a-4ec1-8398-df9ef2fabeb9" => new ReportName
            {
                Name = "Backup and virtual infrastructure collection task",
                Description = "Task that collects backup infrastructure, virtual infrastructure, and business view data"
            },
            "1805e89f-3e7f-445c-936e-ca284deda413" => new ReportName
            {
                Name = "Workload Protection History report data collection",
                Description = "Task that collects data for workload protection history report"
            },
            "3e3667c9-3b92-46cf-ab03-a435d431379e" => new ReportName
            {
                Name = "Backup Infrastructure Audit report data collection",
                Description = "Task that collects data for backup infrastructure audit report"
            },
            "3589f9ee-09c0-4b57-9d04-a0989ff3a959" => new ReportName
            {
                Name = "Backup Objects Change Tracking report data collection", 
                Description = "Task that collects data for backup object change tracking report"
            },
            "e5f36e2f-dc78-4418-b963-39f267db75d8" => new ReportName
            {
                Name = "Job History report data collection",
                Description = "Task that collects data for job history report"
            },
            "db91537f-90c7-4e2e-9496-c4dc20a4c21a" => new ReportName
            {
                Name = "Backup Billing report data collection",
                Description = "Task that collects data for backup billing report"
            },
            _ => throw new ArgumentOutOfRangeException($"Unsupported report template uid  {reportReportTemplateUid}")
        };
    }
}
