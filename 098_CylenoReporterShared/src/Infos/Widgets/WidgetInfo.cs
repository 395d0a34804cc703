using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    /// <summary>
    /// Describes a widget. The default width and height may be null, while WidgetLayouts holds the
    /// position and size for each layout type and Links holds the report links.
    /// </summary>
    public class WidgetInfo
    {
        public int WidgetId { get; set; }

        public string Caption { get; set; }

        public int SourceCode { get; set; }

        public int ParameterFormId { get; set; }

        public int WidgetTemplateId { get; set; }

        public string WidgetTemplateUid { get; set; }

        /// <summary>
        /// Widget restriction type
        /// </summary>
        public RestrictionType RestrictionType { get; set; }

        /// <summary>
        /// Default width of the widget. Can be null
        /// </summary>
        public int? WidthDefault { get; set; }

        /// <summary>
        /// Default height of the widget. Can be null
        /// </summary>
        public int? HeightDefault { get; set; }

        /// <summary>
        /// Sizes of the widget
        /// </summary>
        public WidgetLayoutInfo[] WidgetLayouts { get; set; }

        /// <summary>
        /// Links of the widget
        /// </summary>
        public WidgetLinkInfo[] Links { get; set; }
    }
}
