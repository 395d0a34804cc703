namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    /// <summary>
    /// Specialized object for FileSystemDelivery test config method.
    /// </summary>
    public class TestFileSystemDeliveryConfig
    {
        /// <summary>Gets or sets folder delivery properties.
        ///</summary>
        public BaseReportSettings DeliverySettings { get; set; }
    }
}
