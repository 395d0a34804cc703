// The report-pack SDK namespaces imported by the Microsoft 365, KVM and monitoring entities. The
// entities use no type from them (they bind with Column and ReportEntity only), so they are
// declared empty.
namespace Cyleno.Reporter.Sdk
{
}

namespace Cyleno.Reporter.Sdk.BindingAttributes
{
}
