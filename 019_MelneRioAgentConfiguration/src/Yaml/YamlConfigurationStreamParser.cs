using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Extensions.Configuration;
using YamlDotNet.Core;
using YamlDotNet.RepresentationModel;

namespace MelneRio.Agent.Configuration.Yaml
{
    /// <summary>
    /// Flattens a YAML document into configuration keys: mapping keys are joined with ':' and sequence items are
    /// keyed by their index, as the JSON configuration provider does. A null scalar (empty, '~' or 'null') gives a
    /// null value.
    /// </summary>
    internal class YamlConfigurationStreamParser
    {
        /// <summary>
        /// Keys ignore case, so "Port" and "port" under the same parent are reported as a
        /// duplicate.
        /// </summary>
        private readonly Dictionary<string, string?> _data = new(StringComparer.OrdinalIgnoreCase);
        private readonly Stack<string> _path = new();

        public IDictionary<string, string?> Parse(Stream input)
        {
            // The returned dictionary is this field itself, so the next Parse on the same instance
            // empties what the last one returned.
            _data.Clear();
            _path.Clear();

            var yaml = new YamlStream();
            yaml.Load(new StreamReader(input, detectEncodingFromByteOrderMarks: true));

            // Only the first document is read, and an empty stream gives an empty dictionary.
            if (yaml.Documents.Count > 0)
                VisitNode(yaml.Documents[0].RootNode);

            return _data;
        }

        private void VisitNode(YamlNode node)
        {
            switch (node)
            {
                case YamlScalarNode scalar:
                    VisitScalar(scalar);
                    break;
                case YamlMappingNode mapping:
                    foreach (var pair in mapping.Children)
                    {
                        // A mapping key must be a scalar; a sequence or mapping used as a key
                        // fails this cast.
                        _path.Push(((YamlScalarNode)pair.Key).Value!);
                        VisitNode(pair.Value);
                        _path.Pop();
                    }
                    break;
                case YamlSequenceNode sequence:
                    for (var i = 0; i < sequence.Children.Count; i++)
                    {
                        _path.Push(i.ToString());
                        VisitNode(sequence.Children[i]);
                        _path.Pop();
                    }
                    break;
            }
        }

        private void VisitScalar(YamlScalarNode scalar)
        {
            // A root that is a lone scalar has no key and is skipped. Empty mappings and sequences
            // add no key either.
            if (_path.Count == 0)
                return;

            // A stack enumerates from the top, so it is reversed to run root to leaf: pushes "a",
            // "b", "c" give "a:b:c".
            var key = ConfigurationPath.Combine(Reverse(_path));
            if (_data.ContainsKey(key))
                throw new FormatException($"A duplicate key '{key}' was found.");

            // Only plain (unquoted) scalars can be null, so a quoted 'null' or "" stays a string.
            var isNull = scalar.Style == ScalarStyle.Plain &&
                         (string.IsNullOrEmpty(scalar.Value) || scalar.Value == "~" || scalar.Value == "null" || scalar.Value == "Null" || scalar.Value == "NULL");
            _data[key] = isNull ? null : scalar.Value;
        }

        private static IEnumerable<string> Reverse(Stack<string> path)
        {
            var items = path.ToArray();
            Array.Reverse(items);
            return items;
        }
    }
}
