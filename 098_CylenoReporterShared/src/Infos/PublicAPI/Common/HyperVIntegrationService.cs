namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Common
{

    /// <summary>
    /// Represents a HyperV's integration service used for environment monitoring
    /// </summary>
    public class HyperVIntegrationService
    {
        /// <summary>
        /// WmiClassName 
        /// </summary>
        public string WmiClassName { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// IsLaunched
        /// </summary>
        public bool IsLaunched { get; set; }
    }
}
