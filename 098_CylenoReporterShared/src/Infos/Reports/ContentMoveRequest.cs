namespace Cyleno.Reporter.Shared.Infos.Reports
{
    /// <summary>
    /// Provides information to move report content.
    /// </summary>
    public class ContentMoveRequest
    {
        /// <summary>
        /// Gets or sets the destination folder identifier to move content to.
        /// </summary>
        public int ParentFolderId { get; set; }
    }
}
