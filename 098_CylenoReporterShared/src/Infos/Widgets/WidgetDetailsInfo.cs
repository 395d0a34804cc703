/*
 * Extends WidgetInfo with a widget pack id and the widget's parameter values.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    public class WidgetDetailsInfo : WidgetInfo
    {
        public int WidgetPackId { get; set; }

        public List<WidgetParameterValue> WidgetParameterValues { get; set; }
    }
}
