/*
 * Login source kinds, where the default zero value is Unknown.
 */
namespace Cyleno.Reporter.Entities.Audit
{
    public enum LoginSourceType
    {
        Unknown,

        Monitor,

        Reporter
    }
}
