namespace Cyleno.Reporter.Shared.Infos.Reports
{
    /// <summary>
    /// Provides information to remove report content.
    /// </summary>
    public class ContentRemoveRequest
    {
        /// <summary>
        /// Gets or sets a value indicating whether content should be removed permanently instead of being added to recycle bin.
        /// </summary>
        public bool RemoveContent { get; set; } = true;
    }
}
