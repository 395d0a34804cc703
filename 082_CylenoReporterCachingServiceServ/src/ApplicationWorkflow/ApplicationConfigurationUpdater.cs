/*
 * Applies a caller-supplied change to a JSON settings file as one read-modify-write step: the file
 * is read and deserialized into Settings, the action mutates the object, and it is serialized back
 * over the same path. A one-slot semaphore makes concurrent Update calls run one at a time.
 */
using Newtonsoft.Json;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.Service.ApplicationWorkflow;

internal sealed class ApplicationConfigurationUpdater : IDisposable
{
    private readonly string _settigsFilePath;
    private readonly SemaphoreSlim _lock;
    private readonly JsonSerializerSettings _serializerSettings;

    public ApplicationConfigurationUpdater(string _settigsFilePath)
    {
        this._settigsFilePath = _settigsFilePath;
        _lock = new SemaphoreSlim(1, 1);
        // Default-valued members are omitted on write, so properties left at their defaults do not
        // appear in the saved file.
        _serializerSettings = new JsonSerializerSettings
        {
            DefaultValueHandling = DefaultValueHandling.Ignore,
                Formatting = Formatting.Indented,
        };
    }

    public async Task Update(Action<Settings> updateAction)
    {
        await _lock.WaitAsync();
        try
        {
            Settings? settings = null;
            if (File.Exists(_settigsFilePath))
            {
                var settingsJson = await File.ReadAllTextAsync(_settigsFilePath);
                settings = JsonConvert.DeserializeObject<Settings>(settingsJson, _serializerSettings);
            }
            // A missing file, or JSON that deserializes to null, falls back to a fresh Settings,
            // so the action always gets a non-null object.
            settings ??= new Settings();
    
            updateAction.Invoke(settings);

            var modifiedSettingsJson = JsonConvert.SerializeObject(settings, _serializerSettings);
            await File.WriteAllTextAsync(_settigsFilePath, modifiedSettingsJson);
        }
        finally
        {
            _lock.Release();
        }
    }

    public void Dispose()
    {
        _lock.Dispose();
    }
}
