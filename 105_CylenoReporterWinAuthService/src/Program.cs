using System;
using System.Runtime.InteropServices;
using System.Threading;
using Autofac;
using Microsoft.AspNetCore.Http;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WebApiService.Providers;

namespace Cyleno.Reporter.WinAuthService;

/// <summary>
/// Starts the Windows-login endpoint on its own: ReporterWinAuthService and the request context
/// registered as the reporter service's IocConfig (096) registers them, started until Ctrl+C or
/// SIGTERM. The access manager and audit service its controller takes are the reporter service's.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        var builder = new ContainerBuilder();
        RegisterServices(builder);

        using var container = builder.Build();
        using var stop = new ManualResetEventSlim();
        Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
        using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });

        IWinAuthService service;
        try
        {
            service = container.Resolve<IWinAuthService>();
            service.Start();
        }
        catch (Exception e)
        {
            Console.Error.WriteLine($"Windows authentication service did not start: {e.GetBaseException().Message}");
            return 1;
        }

        Console.WriteLine("Windows authentication service is running (/winauth); press Ctrl+C to stop.");
        stop.Wait();
        service.Stop();
        return 0;
    }

    /// <summary>
    /// The endpoint's own class and the request context, registered as IocConfig registers them.
    /// </summary>
    public static void RegisterServices(ContainerBuilder builder)
    {
        builder.RegisterType<HttpContextCustomAccessor>().As<IHttpContextAccessor>().As<ICurrentRequestContext>().SingleInstance();
        builder.RegisterType<ReporterWinAuthService>().As<IWinAuthService>().SingleInstance();
    }
}
