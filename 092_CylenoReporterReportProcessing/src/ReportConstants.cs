/*
 * Namespace URIs, default names and ids, parameter and element names, and character sets used when
 * report definitions are read and written. The sets at the end differ in how they compare strings,
 * so a lookup depends on the comparer chosen for that set.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.ReportProcessing;

public static class ReportConstants
{
   public const string Xsd = "http://www.w3.org/2001/XMLSchema";
   public const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";   
   /// <summary>
   /// Same URI string as Xsi above.
   /// </summary>
   public const string CustomSchemaNsUri     = "http://www.w3.org/2001/XMLSchema-instance";
   public const string ReportDesignerNsUri   = "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";
   public const string ReportDefinitionNsUri2008 = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
   public const string ReportDefinitionNsUri2010 = "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition";
   public const string ReportDefinitionNsUri2016 = "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition";

   public const string DefaultReportAuthor        = "Cyleno ONE Reporter";
   public const string DefaultDataSourceName      = "dsoCylenoReporter";
   /// <summary>
   /// These three template uids hold the same values as the constants of the same names in
   /// TemplateIdentities, so a change here needs a matching change there.
   /// </summary>
   public const string DefaultDataSourceUid       = "5f6d37aa-73b6-478b-b322-ae4541d961a7";
   public const string DeploymentProjectTemplateUid = "a22b08da-5c23-49dc-a55a-db1cd4fa8ba8";
   public const string LicenseReportTemplateUid = "7061d8c0-90c5-40cd-8c9e-9169b6027501";
   public const string ReportBuilderTemplateUid = "1d726c88-a210-41ed-8268-2c8f97cbcf08";
   public const string ReportTemplatePostfix      = "(template)";
   public const string InfrastructureReportParameter = "AutoGenerate";
   public const string ReportBuilderReportParameter  = "AutoGenerateReportSet";
   public const string CustomParameterElement     = "CylenoReporterMetaInformation";
   public const string BusinessView         = "BusinessView";
   public const string ScopeBv              = "ScopeBV";
   public const string RootBv               = "RootBV";
   public const string CustomFilter         = "CustomFilter";
   public const string CustomProperties     = "Properties";
   public const string ReportSections       = "ReportSections";
   public const string ReportSectionsParameterName = "ReportID";
   public const string GroupBy              = "GroupBy";
   public const string SortBy               = "SortBy";
   public const string IntervalPeriod       = "IntervalPeriod";
   public const string ReportParametersSection = "Report Parameters";
   public const string GroupTypeRadio          = "radio";
   public const string GroupTypeCheckBox       = "checkbox";
   public const string GroutValueParameterTypeName = "ParametersGroupValue";
   public const string ReportProcessingLogFileName = "ReportProcessing";
   /// <summary>
   /// Upper count for custom report properties.
   /// </summary>
   public const int MaximumCustomReportProperties = 50;
   /// <summary>
   /// The underscore stored next to XmlBadSymbolsList.
   /// </summary>
   public const char XmlReplaceSymbol = '_';
   /// <summary>
   /// Compares ignoring case, so a 2010 namespace written with capital letters still matches.
   /// </summary>
   public static readonly ISet<string> ReportDefinitionNamespaces = new HashSet<string>(
      new []
      {
         ReportDefinitionNsUri2008, ReportDefinitionNsUri2010, ReportDefinitionNsUri2016
      },
      StringComparer.OrdinalIgnoreCase);
   /// <summary>
   /// Uses the default comparer, so Xsd and Xsi match only with exact case.
   /// </summary>
   public static readonly ISet<string> UselessNamespaces = new HashSet<string>(new[] {Xsd, Xsi});
   /// <summary>
   /// InvariantCulture comparison is case-sensitive, so "businessview" does not match BusinessView.
   /// </summary>
   public static readonly ISet<string> ReportCustomParameters = new HashSet<string>(
      new[] { BusinessView, CustomFilter, ReportSections }, StringComparer.InvariantCulture);
   /// <summary>
   /// Nine characters: angle brackets, ampersand, comma, semicolon, both quote marks and both
   /// slashes.
   /// </summary>
   public static readonly char[] XmlBadSymbolsList = ['<','>','&',',',';','\'','"','/', '\\'];

}
