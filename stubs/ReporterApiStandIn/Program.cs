// Stands in for the Reporter web API until 103 is built: starts the stand-in on 127.0.0.1 with the port and data file of its settings.
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;

namespace ReporterApiStandIn;

public static class Program
{
    public static async Task Main(string[] args)
    {
        var settings = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("standin-settings.json", optional: false)
            .AddCommandLine(args)
            .Build()
            .GetSection("ReporterApiStandIn");

        var dataFile = Path.Combine(AppContext.BaseDirectory, settings["DataFile"] ?? "reporter-data.json");
        await using var standIn = await ReporterStandIn.StartAsync(int.Parse(settings["Port"] ?? "15600"), dataFile);
        Console.WriteLine($"Reporter API stand-in listening on {standIn.Address}");
        await standIn.WaitForShutdownAsync();
    }
}
