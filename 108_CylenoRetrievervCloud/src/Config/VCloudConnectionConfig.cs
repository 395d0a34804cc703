using System;

namespace Cyleno.Retriever.vCloud.Config;

/// <summary>
/// Represents the configuration settings for a VCloud connection.
/// </summary>
public class VCloudConnectionConfig
{
    /// <summary>
    /// Gets the username used for the authorization.
    /// </summary>
    public string Username { get; }

    /// <summary>
    /// Gets the password used for the authorization.
    /// </summary>
    public string Password { get; }

    /// <summary>
    /// Gets the host server address.
    /// </summary>
    public string Host { get; }

    /// <summary>
    /// Gets the port number used for the connection.
    /// </summary>
    public int Port { get; }

    /// <summary>
    /// Represents the base URL of the VCloud API.
    /// </summary>
    public Uri Url { get; }

    /// <summary>
    /// Represents the timeout value for the VCloud connection.
    /// </summary>
    public TimeSpan Timeout { get; }

    /// <summary>
    /// Represents the number of times a request should be retried in case of a failure.
    /// </summary>
    public int RetryCount { get; }

    /// <summary>
    /// Represents a the configuration for a VCloud connection.
    /// </summary>
    /// <param name="host">The hostname or IP address of the VCloud server.</param>
    /// <param name="port">The port number of the VCloud server.</param>
    /// <param name="username">The username for authentication.</param>
    /// <param name="password">The password for authentication.</param>
    /// <param name="timeout">The timeout for the connection.</param>
    /// <param name="retryCount">The number of times to retry the connection in case of failure.</param>
    public VCloudConnectionConfig(string host, int port,
                                  string username, string password,
                                  TimeSpan timeout, int retryCount)
    {
        // A username with no "@" gets "@system" appended, so "admin" becomes "admin@system"; any
        // name already holding "@" is kept as given. A null username throws here.
        Username = username.Contains("@") ? username : $"{username}@system";
        Password = password;
        Host = host;
        Port = port;
        Timeout = timeout;
        RetryCount = retryCount;
        var uriBuilder = new UriBuilder("https", host, port);
        // Url holds no API path, only the scheme, host and port. An invalid host makes UriBuilder
        // throw.
        Url = uriBuilder.Uri;
    }
}
