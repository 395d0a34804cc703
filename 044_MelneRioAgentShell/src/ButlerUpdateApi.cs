using System;
using System.Net.Http;
using Newtonsoft.Json;
using MelneRio.Net;
using MelneRio.NetSec;

namespace MelneRio.Agent.Shell;

/// <summary>
/// Client of the update server that the caller names: asks whether a newer package than the given one exists for
/// the product version, licence and installation, and reads the answer (download link and change logs).
/// </summary>
public class ButlerUpdateApi
{
    private readonly string _serverUrl;

    public ButlerUpdateApi(string serverUrl)
    {
        _serverUrl = serverUrl;
    }

    public ICheckUpdateResult CheckPackageUpdates(string apiVersion, string productVersion, string packageName,
        string packageVersion, string licenseId, string installationId, INetSecPolicy netSecPolicy)
    {
        var query = string.Join("&",
            Parameter("api_version", apiVersion),
            Parameter("product_version", productVersion),
            Parameter("package_name", packageName),
            Parameter("package_version", packageVersion),
            Parameter("license_id", licenseId),
            Parameter("installation_id", installationId));
        var url = _serverUrl + (_serverUrl.Contains('?') ? "&" : "?") + query;

        string json = null;
        HttpHelper.ExecRequest(() =>
        {
            using var http = HttpHelper.CreateHttpClient(netSecPolicy, true);
            json = http.GetStringAsync(url).GetAwaiter().GetResult();
        });

        return JsonConvert.DeserializeObject<CheckUpdateResult>(json);
    }

    private static string Parameter(string name, string value) => name + "=" + Uri.EscapeDataString(value ?? string.Empty);
}
