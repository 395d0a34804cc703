// Imported by AuthenticationRegistrator and SOptions, which take no type from it; declared so
// those usings resolve.
namespace Cyleno.Reporter.CachingService.WebApi.Framework.Authentication.AuthorizationCode
{
}
