/*
 * Reconnect modes Default, Advnaced and Any, with implicit values 0 to 2.
 */
namespace MelneRio.Collector.Settings;

public enum EManagementReconnect
{
    Default,
    Advnaced,
    Any
}
