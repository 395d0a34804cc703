namespace MelneRio.Collector.Cryptography.Interfaces;

/// <summary>
/// Defines the contract for a service that provides encryption capabilities.
/// This interface can be implemented by components that need to expose
/// encryption functionality to external consumers.
/// 
/// Supported scenarios is the "Crypt-as-a-service" pattern,
/// where encryption is offloaded to a dedicated service or component.
/// A dedicated encryption service can provide better security, performance,
/// and maintainability by centralizing encryption logic and key management.
/// </summary>
public interface ICollectorEncryptionProvider
{
    /// <summary>
    /// Gets an encryptor instance for the current encryption service.
    /// </summary>
    /// <returns>An <see cref="ICollectorEncryptor"/> instance.</returns>
    ICollectorEncryptor GetEncryptor();
}
