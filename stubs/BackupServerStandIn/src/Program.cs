// Stands in for the backup server's data service: the console program that starts it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using BackupServerStandIn;
using Microsoft.Extensions.Logging;

// Usage: BackupServerStandIn [--port 50443] [--data data.json] [--certificate standin.cer]
// --certificate writes the server certificate (DER) so a client can trust it.
var options = args.Select((arg, index) => (arg, index)).Where(x => x.arg.StartsWith("--", StringComparison.Ordinal))
    .ToDictionary(x => x.arg[2..], x => x.index + 1 < args.Length ? args[x.index + 1] : "");
var port = options.TryGetValue("port", out var text) ? int.Parse(text) : 50443;
var data = options.TryGetValue("data", out var path) ? path : Path.Combine(AppContext.BaseDirectory, "data.json");

await using var server = await StandInServer.StartAsync(DataStore.Load(data), port, LogLevel.Information);
if (options.TryGetValue("certificate", out var certificatePath))
    File.WriteAllBytes(certificatePath, server.Certificate.Export(X509ContentType.Cert));
Console.WriteLine($"Backup server stand-in listening on https://127.0.0.1:{server.Port} (data {data}, certificate {server.Certificate.Thumbprint}); Ctrl+C stops it.");
await server.WaitForShutdownAsync();
