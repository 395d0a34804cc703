/*
 * Describes one table column by id, with an optional size and order and a visibility flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewTableColumnInfo
    {
        public string Id { get; set; }

        public float? Size { get; set; }

        public int? Order { get; set; }

        [Required]
        public bool Visible { get; set; }
    }
}
