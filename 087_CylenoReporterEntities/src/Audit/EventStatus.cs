/*
 * Outcome kept in each audit event's Status; zero means Unknown.
 */
namespace Cyleno.Reporter.Entities.Audit
{
    public enum EventStatus : byte
    {
        Unknown,

        Success,

        Warning,

        Error,
    }
}
