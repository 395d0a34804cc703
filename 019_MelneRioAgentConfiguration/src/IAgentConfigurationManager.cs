using Microsoft.Extensions.Configuration;

namespace MelneRio.Agent.Configuration;

/// <summary>
/// Agent configuration
/// </summary>
public interface IAgentConfigurationManager : IConfigurationRoot
{
	/// <summary>
	/// Raised after the configuration is reloaded.
	/// </summary>
	event Action OnReload;

	/// <summary>
	/// Configuration file name
	/// </summary>
	string? ConfigFilename { get; }

	/// <summary>
	/// Save configuration to file
	/// </summary>
	void SaveConfig(object config, string? filename = null);

	/// <summary>
	/// Returns a bool, presumably whether the value was written because the setting had none.
	/// </summary>
	bool SetIfEmpty(string name, string value);

	T Get<T>(string? name = null);
}
