/*
 * Builds the agent's configuration in two stages and exposes it through the standard
 * IConfiguration interfaces. The constructor makes a short-lived bootstrap load of a base YAML
 * file plus command-line arguments only to learn where the main config file lives. The real
 * configuration is then loaded lazily on first access from the base file, the main file and the
 * arguments, with later sources overriding earlier ones. Reload notifications are re-subscribed
 * after each change and passed on through OnReload. SaveConfig writes an object back as YAML and
 * forces a reload.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.CommandLine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using MelneRio.Agent.Configuration.Yaml;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.ObjectGraphVisitors;

namespace MelneRio.Agent.Configuration
{
    public class AgentConfigurationManager : IAgentConfigurationManager, IConfigurationRoot, IConfiguration, IDisposable
    {
        /// <summary>
        /// Folder of the executing assembly; relative base and config paths are resolved against
        /// it, not against the current working directory.
        /// </summary>
        private static readonly string ProcessFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;

        private readonly string _baseConfigFilename;

        /// <summary>
        /// Main configuration, built on first use; ExecutionAndPublication lets only one thread run
        /// the load even when several ask at once.
        /// </summary>
        private readonly Lazy<ConfigurationManager> _lazyConfigurationManager;

        /// <summary>
        /// Registration on the current reload token; it is replaced after every change because a
        /// change token fires only once, and it is released in Dispose.
        /// </summary>
        private IDisposable? _reloadTokenRegistration;

        public event Action? OnReload;
        public string? ConfigFilename { get; }

        /// <summary>
        /// With no arguments the base file is appsettings.yaml beside the assembly; environment
        /// variables are expanded before the path is made absolute.
        /// </summary>
        public AgentConfigurationManager(string[]? args = null, string? baseConfigFilename = null)
        {
            // bootstrap
            _baseConfigFilename = Path.GetFullPath(Path.Combine(ProcessFolder, Environment.ExpandEnvironmentVariables(baseConfigFilename ?? "appsettings.yaml")));

            //read ConfigFilename from _baseConfigFilename
            using var cfg = Load(_baseConfigFilename, args, false);
            // The bootstrap load registers no reload callback and is disposed when the constructor
            // ends; it is used only to read CommonConfig.
            var commonConfig = cfg.Get<CommonConfig>();
            var configuredPathToConfigFilename = commonConfig?.Config.EmptyToNull();

            // Example: Config set to agent.yaml with no ConfigFolder gives agent.yaml inside the
            // process folder, while an absolute Config wins because Path.Combine returns a rooted
            // second argument unchanged. If Config is empty, ConfigFilename stays null and only
            // the base file and arguments are loaded.
            if (configuredPathToConfigFilename.NotEmpty())
            {
                var configFolder = Environment.ExpandEnvironmentVariables(commonConfig?.Folders?.ConfigFolder?.ToString().EmptyToNull() ?? ProcessFolder);
                ConfigFilename = Path.GetFullPath(Path.Combine(configFolder, Environment.ExpandEnvironmentVariables(configuredPathToConfigFilename)));
            }

            _lazyConfigurationManager = new Lazy<ConfigurationManager>(() => Load(ConfigFilename, args, true), LazyThreadSafetyMode.ExecutionAndPublication);
        }

        /// <summary>
        /// A non-empty name reads one key, colon-separated paths allowed, with GetValue; otherwise
        /// the whole root is bound to T. For value types GetValue gives default rather than null,
        /// so a missing key returns 0 or false instead of throwing.
        /// </summary>
        public T Get<T>(string? name = null)
        {
            var config = name.NotEmpty()
                ? _lazyConfigurationManager.Value.GetValue<T>(name!)
                : _lazyConfigurationManager.Value.Get<T>();

            if (config == null)
            {
                throw new InvalidOperationException($"Config {name}:{typeof(T).Name} is null");
            }

            return config;
        }

        /// <summary>
        /// Only a null value counts as empty, so a key holding an empty string is left alone; the
        /// value goes through the configuration indexer and is not written to any file.
        /// </summary>
        public bool SetIfEmpty(string name, string? value)
        {
            if (_lazyConfigurationManager.Value[name] != null)
            {
                return false;
            }

            _lazyConfigurationManager.Value[name] = value;

            return true;
        }

        /// <summary>
        /// Sources are added in precedence order: base file, then the optional reloadable file,
        /// then command-line arguments. Only the lazy main load passes registerReload.
        /// </summary>
        private ConfigurationManager Load(string? filename, string[]? args, bool registerReload)
        {
            var configurationManager = new ConfigurationManager();

            var folderSource = new YamlConfigurationSource { Path = _baseConfigFilename };
            folderSource.ResolveFileProvider();
            configurationManager.Sources.Add(folderSource);

            if (filename.NotEmpty())
            {
                var configSource = new YamlConfigurationSource { Path = filename, Optional = true, ReloadOnChange = true };
                configSource.ResolveFileProvider();
                configurationManager.Sources.Add(configSource);
            }

            if (args != null)
            {
                var cmdLineSource = new CommandLineConfigurationSource { Args = args };
                configurationManager.Sources.Add(cmdLineSource);
            }

            if (registerReload)
            {
                _reloadTokenRegistration = ((IConfiguration)configurationManager).GetReloadToken().RegisterChangeCallback(
                    _ => { OnConfigReloaded(); }, 0);
            }

            return configurationManager; //we don't use it later, to break reload token dependency and be able to use within 'using'
        }

        /// <summary>
        /// Re-registers on the fresh token before raising OnReload, so the next change is also
        /// seen.
        /// </summary>
        private void OnConfigReloaded()
        {
            _reloadTokenRegistration?.Dispose();
            _reloadTokenRegistration = ((IConfiguration)_lazyConfigurationManager.Value).GetReloadToken()!.RegisterChangeCallback(
                _ => { OnConfigReloaded(); }, 0);

            OnReload?.Invoke();
        }

        /// <summary>
        /// Throws when both filename and ConfigFilename are empty. If the file already holds
        /// exactly this text, comments included, nothing is written and no reload happens;
        /// otherwise missing folders are created, the file is overwritten and the main
        /// configuration is reloaded, which fires its reload token and so OnReload.
        /// </summary>
        public void SaveConfig(object config, string? filename = null)
        {
            filename ??= ConfigFilename;

            if (filename.IsEmpty())
            {
                throw new InvalidOperationException($@"Configuration filename is empty");
            }

            var serializer = new SerializerBuilder()
                    .DisableAliases()
                    .WithTypeInspector(_ => new YamlReflectionPropertyInspector(false, null), sel => sel.OnBottom())

                    //https://github.com/aaubry/YamlDotNet/blob/master/YamlDotNet.Samples/SingleLineStyle.cs
                    .WithEmissionPhaseObjectGraphVisitor(args => new YamlSingleLineStyleVisitor(args.InnerVisitor, args.EventEmitter))

                    //https://github.com/aaubry/YamlDotNet/blob/v15.1.0/YamlDotNet.Samples/DefaultValueToCommentVisitor.cs
                    .WithEmissionPhaseObjectGraphVisitor(args => new YamlDefaultToCommentVisitor(args.InnerVisitor, args.EventEmitter), sel => sel.InsteadOf<CommentsObjectGraphVisitor>())
                    .Build();
            var yaml = serializer.Serialize(config);
            // Each _default_value_ marker in the output becomes #, which YAML reads as the start
            // of a comment.
            yaml = yaml.Replace("_default_value_", "#");

            if (File.Exists(filename))
            {
                var yamlFromFile = File.ReadAllText(filename);

                //check that not only Values are equal here, but Comments too
                if (string.Equals(yaml, yamlFromFile, StringComparison.Ordinal))
                {
                    return;
                }
            }

            var path = Path.GetDirectoryName(Path.GetFullPath(filename));
            if (path.NotEmpty())
            {
                Directory.CreateDirectory(path);
            }
            


            using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            using (var sw = new StreamWriter(fs, System.Text.Encoding.UTF8))
            {
                sw.Write(yaml);
                sw.Flush();

                (this as IConfigurationRoot).Reload();
            }
        }

        /// <summary>
        /// These explicit interface members forward to the main configuration, so calling any of
        /// them triggers the lazy load.
        /// </summary>
        IConfigurationSection IConfiguration.GetSection(string? key)
        {
            return _lazyConfigurationManager.Value.GetSection(key);
        }

        IEnumerable<IConfigurationSection> IConfiguration.GetChildren()
        {
            return _lazyConfigurationManager.Value.GetChildren();
        }

        Microsoft.Extensions.Primitives.IChangeToken IConfiguration.GetReloadToken()
        {
            return ((IConfiguration)_lazyConfigurationManager.Value).GetReloadToken();
        }

        void IConfigurationRoot.Reload()
        {
            ((IConfigurationRoot)_lazyConfigurationManager.Value).Reload();
        }

        IEnumerable<IConfigurationProvider> IConfigurationRoot.Providers => ((IConfigurationRoot)_lazyConfigurationManager.Value).Providers;

        public string? this[string key]
        {
            get => _lazyConfigurationManager.Value[key];
            set => _lazyConfigurationManager.Value[key] = value;
        }

        /// <summary>
        /// The main configuration is disposed only if it was ever created, so disposing does not
        /// force a load.
        /// </summary>
        public void Dispose()
        {
            _reloadTokenRegistration?.Dispose();

            if (_lazyConfigurationManager.IsValueCreated)
            {
                _lazyConfigurationManager.Value.Dispose();
            }
        }
        
    }
}
