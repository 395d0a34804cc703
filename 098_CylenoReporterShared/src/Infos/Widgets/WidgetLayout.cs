using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Constants;

namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    /// <summary>
    /// Widget layout model
    /// </summary>
    public class WidgetLayout
    {
        /// <summary>
        /// Widget id
        /// </summary>
        [Required(ErrorMessage = "Parameter \"WidgetId\" is missing")]
        public int WidgetId { get; set; }

        /// <summary>
        /// Position of the widget on the X-axis
        /// </summary>
        [Range(0, int.MaxValue, ErrorMessage = "Parameter \"{0}\" cannot be negative or greater than 2147483647")]
        public int X { get; set; }

        /// <summary>
        /// Position of the widget on the Y-axis
        /// </summary>
        [Range(0, int.MaxValue, ErrorMessage = "Parameter \"{0}\" cannot be negative or greater than 2147483647")]
        public int Y { get; set; }

        /// <summary>
        /// The width of the widget
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
        public int Width { get; set; }

        /// <summary>
        /// The height of the widget
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
        public int Height { get; set; }
    }
}
