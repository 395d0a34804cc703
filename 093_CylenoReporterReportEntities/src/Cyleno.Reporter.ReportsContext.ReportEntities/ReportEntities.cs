// Tape and overview entity files still import this namespace, an earlier home of
// ReportEntityAttribute (now Cyleno.Reporter.ReportEntities). They use no type from here, so the
// namespace is declared empty.
namespace Cyleno.Reporter.ReportsContext.ReportEntities
{
}
