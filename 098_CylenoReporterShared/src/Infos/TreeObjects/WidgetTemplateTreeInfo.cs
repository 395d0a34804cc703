namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    /// <summary>
    /// Widget template tree info.
    /// </summary>
    public class WidgetTemplateTreeInfo
    {
        /// <summary>
        /// Gets or sets template id.
        /// </summary>
        public int TemplateId { get; set; }

        /// <summary>
        /// Gets or sets template name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets template unique name.
        /// </summary>
        public string UniqueName { get; set; }

        /// <summary>
        /// Gets or sets preview image id.
        /// </summary>
        public int? PreviewImageId { get; set; }

        /// <summary>
        /// Gets or sets parameter form source id.
        /// </summary>
        public int? ParameterFormSourceId { get; set; }

        /// <summary>
        /// Gets or sets default width.
        /// </summary>
        public int? WidthDefault { get; set; }

        /// <summary>
        /// Gets or sets default height.
        /// </summary>
        public int? HeightDefault { get; set; }

        /// <summary>
        /// Gets or sets template pack id.
        /// </summary>
        public int PackId { get; set; }
    }
}
