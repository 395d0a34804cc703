namespace Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView
{
    /// <summary>
    /// Request for setting group access state
    /// </summary>
    public class BusinessViewAccessRequest
    {
        /// <summary>
        /// Indicates whether need to lock the group for specified interval (in minutes)
        /// </summary>
        public bool Lock { get; set; }
        /// <summary>
        /// Time interval in minutes for locking the group
        /// </summary>
        public int Interval { get; set; }
    }
}
