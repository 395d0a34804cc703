/*
 * Holds login settings and builds the service URL once, in the constructor, from scheme, host,
 * port and the path sdk.
 */
using System;


namespace VISoap.DataProvider.Models;

public class VimConfigurationInfo
{
    public VimConfigurationInfo(
        string username,
        string password,
        string host,
        int port,
        TimeSpan timeout,
        bool useSsl = true)
    {
        Username = username;
        Password = password;
        Host = host;
        Port = port;
        Timeout = timeout;
        var uriBuilder = new UriBuilder(useSsl ? "https" : "http", Host, Port, "sdk");
        Url = uriBuilder.Uri;
    }

    public string Username { get; }

    public string Password { get; }

    public string Host { get; }

    public int Port { get; }

    public Uri Url { get; }

    public TimeSpan Timeout { get; }
}
