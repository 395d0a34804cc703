/*
 * Registers a YAML file source on a configuration builder, copying the file provider, path,
 * optional flag and reload flag into a new YamlConfigurationSource.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.FileProviders;

namespace MelneRio.Agent.Configuration.Yaml
{
    public static class YamlConfigurationExtensions
    {
        public static IConfigurationBuilder AddYamlFile(this IConfigurationBuilder builder, string? path, IFileProvider? provider = null, bool optional = false, bool reloadOnChange = false)
        {
            return builder.Add<YamlConfigurationSource>(s =>
            {
                s.FileProvider = provider;
                s.Path = path;
                s.Optional = optional;
                s.ReloadOnChange = reloadOnChange;
                // Runs after Path is set: with no provider and a rooted path, it creates a
                // physical provider for the file's folder and keeps only the file name in Path.
                s.ResolveFileProvider();
            });
        }
    }
}
