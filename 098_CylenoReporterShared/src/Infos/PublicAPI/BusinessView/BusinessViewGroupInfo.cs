namespace Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView
{
    /// <summary>
    /// Represents a group used for environment monitoring
    /// </summary>
    public class BusinessViewGroupInfo
    {
        /// <summary>
        /// Group Id
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Reflects the type
        /// </summary>
        public BusinessViewGroupType Type { get; set; }

        /// <summary>
        /// Category ID
        /// </summary>
        public long CategoryId { get; set; }
    }
}
