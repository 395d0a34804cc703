// BasePackSchema.cs and ReportTemplateModel.cs import this namespace but take no type from it (their
// enums come from Cyleno.Reporter.Shared.Enums); it declares nothing.
namespace Cyleno.Reporter.PackInstaller.Models.Enums
{
}
