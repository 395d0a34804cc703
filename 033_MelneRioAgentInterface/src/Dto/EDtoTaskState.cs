/*
 * Defines task states from Initial = 0 to Error = 7. Unlike the collection states, this enum has
 * no Starting value.
 */
namespace MelneRio.Agent.Interface.Dto
{
    public enum EDtoTaskState
    {
        Initial = 0,
        Ready = 1,
        Running = 2,
        Limping = 3,
        Suspended = 4,
        Stopping = 5,
        Stopped = 6,
        Error = 7
    }
}
