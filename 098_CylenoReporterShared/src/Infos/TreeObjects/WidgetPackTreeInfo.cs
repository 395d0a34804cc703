namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    using System.Collections.Generic;
    using Cyleno.Reporter.Shared.Enums;

    /// <summary>
    /// Widget pack tree info.
    /// </summary>
    public class WidgetPackTreeInfo
    {
        /// <summary>
        /// Gets or sets widget pack id.
        /// </summary>
        public int WidgetPackId { get; set; }

        /// <summary>
        /// Gets or sets pack name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets pack description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets pack restriction type.
        /// </summary>
        public RestrictionType RestrictionType { get; set; }

        /// <summary>
        /// Gets or sets pack templates.
        /// </summary>
        public IEnumerable<WidgetTemplateTreeInfo> Templates { get; set; }
    }
}
