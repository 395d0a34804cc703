// Entity files still import this namespace, an earlier home of ReportEntityAttribute. The
// attribute now sits in Cyleno.Reporter.ReportEntities and the entities are registered by
// ReportsEntityContext; the files use no type from here, so the namespace is declared empty.
namespace Cyleno.Reporter.ReportEntities.ReportEntityRegistration
{
}
