/*
 * Extension parameter request kinds; None is 0, the default.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
    public enum ParameterRequestType
    {
        None = 0,
        MonitorLink = 1,
        WidgetLink = 2
    }
}
