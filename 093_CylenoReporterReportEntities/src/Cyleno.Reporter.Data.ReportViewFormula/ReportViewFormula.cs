// Imported by CustomReports/BackupCustomInfrastructure.cs, which uses no type from it, so the
// namespace is declared empty.
namespace Cyleno.Reporter.Data.ReportViewFormula
{
}
