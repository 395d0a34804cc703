/*
 * Loads a YAML file into the flat key/value Data of a file configuration provider and reports YAML
 * syntax errors as FormatException.
 */
using System;
using System.IO;
using Microsoft.Extensions.Configuration;

namespace MelneRio.Agent.Configuration.Yaml
{
    public class YamlConfigurationProvider(YamlConfigurationSource source) : FileConfigurationProvider(source)
    {
        public override void Load(Stream stream)
        {
            var parser = new YamlConfigurationStreamParser();
            try
            {
                // Data is replaced as a whole, so a reload drops any keys that are missing from
                // the new file.
                Data = parser.Parse(stream);
            }
            catch (YamlDotNet.Core.YamlException e)
            {
                throw new FormatException($"Error parsing YAML file: {e.Message}.", e);
            }
        }
    }
}
