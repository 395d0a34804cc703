/*
 * Notification severities numbered upward from None at 0 to Error at 3.
 */
using Newtonsoft.Json;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    public enum NotificationSeverity
    {
        None = 0,
        Information = 1,
        Warning = 2,
        Error = 3
    }
}
