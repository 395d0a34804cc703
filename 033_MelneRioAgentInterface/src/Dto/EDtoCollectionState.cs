/*
 * Defines a COM-visible collection state enum with a fixed GUID, numbered from Initial = 0 to
 * Error = 8. The explicit values and the GUID are what COM clients see.
 */
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Interface.Dto
{
    [Guid("16B1C013-7CBE-4643-B1E2-98806ACAB1E2")]
    [ComVisible(true)]
    public enum EDtoCollectionState
    {
        Initial = 0,
        Ready = 1,
        Starting = 2,
        Running = 3,
        Limping = 4,
        Suspended = 5,
        Stopping = 6,
        Stopped = 7,
        Error = 8
    }
}
