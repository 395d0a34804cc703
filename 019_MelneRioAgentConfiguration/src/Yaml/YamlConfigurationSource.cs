using Microsoft.Extensions.Configuration;

namespace MelneRio.Agent.Configuration.Yaml
{
    /// <summary>
    /// A YAML file as a configuration source, read by YamlConfigurationProvider.
    /// </summary>
    public class YamlConfigurationSource : FileConfigurationSource
    {
        public override IConfigurationProvider Build(IConfigurationBuilder builder)
        {
            EnsureDefaults(builder);
            return new YamlConfigurationProvider(this);
        }
    }
}
