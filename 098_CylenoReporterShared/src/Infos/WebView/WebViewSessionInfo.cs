/*
 * Wraps the Guid session id that web view data, collection and export requests carry.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.WebView
{
    public class WebViewSessionInfo
    {
        /// <summary>
        /// Unique data identifier
        /// </summary>
        [Required]
        public Guid SessionId { get; set; }
    }
}
