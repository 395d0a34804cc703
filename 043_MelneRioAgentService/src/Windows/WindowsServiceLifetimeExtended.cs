using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace MelneRio.Agent.Service.Windows;

/// <summary>
/// The Windows service lifetime that also stops the agent when the machine shuts down (the default lifetime
/// handles only a service stop).
/// </summary>
internal class WindowsServiceLifetimeExtended : WindowsServiceLifetime
{
    public WindowsServiceLifetimeExtended(IHostEnvironment environment, IHostApplicationLifetime applicationLifetime,
        ILoggerFactory loggerFactory, IOptions<HostOptions> optionsAccessor,
        IOptions<WindowsServiceLifetimeOptions> windowsServiceOptionsAccessor)
        : base(environment, applicationLifetime, loggerFactory, optionsAccessor, windowsServiceOptionsAccessor)
    {
        CanShutdown = true;
    }

    protected override void OnShutdown()
    {
        OnStop();
        base.OnShutdown();
    }
}
