using Collector.ExtPlatform.Pools;
using Serilog;

namespace Collector.ExtPlatform
{
    /// <summary>
    /// The start of the COM-visible collector (its other half is CollectorExtPlatform.cs): the properties the caller
    /// sets (IProperties), the settings read from them, the logger and the pools.
    /// </summary>
    public partial class CollectorExtPlatform
    {
        public CollectorExtPlatform()
        {
            Properties = new ComModels.Properties();
            Config = new CollectorConfig(Properties);
            _lazyLogger = new Lazy<ILogger>(CreateLogger);
            HostPool = new HostPool(Config, Log);
            UserPool = new UserPool(Config, Log);
            TaskPool = new TaskPool(this, Config, Log);
        }
    }
}
