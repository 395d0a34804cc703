using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Constants;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Validators;

namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    /// <summary>
    /// One position and size for each DashboardLayoutType. X and Y start at 0, while Width and
    /// Height start at 1, so a zero-size widget fails validation. For example, X=0, Y=0, Width=1,
    /// Height=1 is the smallest accepted layout.
    /// </summary>
    public class WidgetLayoutInfo
    {
        /// <summary>
        /// Layout type of the widget
        /// </summary>
        [ValidEnumValue]
        [Required]
        public DashboardLayoutType LayoutType { get; set; }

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
