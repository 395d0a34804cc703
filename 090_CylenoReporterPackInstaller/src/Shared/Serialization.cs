// BasePackSchema.cs and ReportTemplateModel.cs import this namespace but take no type from it; it
// declares nothing.
namespace Cyleno.Reporter.Shared.Serialization
{
}
