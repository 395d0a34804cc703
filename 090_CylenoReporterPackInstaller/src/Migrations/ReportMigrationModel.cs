/*
 * Immutable data carriers for report migration. A ReportMigrationModel pairs a report id and its
 * web view template with a sequence of parameter entries. Each entry couples a migration string
 * with a ParameterValueModel. ParameterTemplateModel is a positional record holding one template
 * parameter's index, name, group type, dependence and default value.
 */
using System.Collections.Generic;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template;

namespace Cyleno.Reporter.PackInstaller.Migrations;

public record ParameterTemplateModel(int Id, int Index, string Name, string GroupType, string Dependence, string DefaultValue);

public class ParameterValueModel
{
    public ParameterValueModel(int id, string name, string value, string additionalValue)
    {
        Id = id;
        Name = name;
        Value = value;
        AdditionalValue = additionalValue;
    }

    public int Id { get; }

    public string Name { get; }

    public string Value { get; }

    public string AdditionalValue { get; }
}

public class ReportMigrationModel
{
    public ReportMigrationModel(int reportId,
        WebViewReportTemplate template,
        IEnumerable<(string MigrationValue, ParameterValueModel Value)> parameters)
    {
        ReportId = reportId;
        Template = template;
        Parameters = parameters;
    }

    public int ReportId { get; }

    public WebViewReportTemplate Template { get; }

    /// <summary>
    /// The sequence is kept exactly as passed to the constructor. If it is a lazy query, it runs
    /// again on every enumeration.
    /// </summary>
    public IEnumerable<(string MigrationValue, ParameterValueModel Value)> Parameters { get; }
}
