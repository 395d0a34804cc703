/*
 * Holds one process-wide starter that creates, starts, restarts and stops the web host through
 * IWebApiHostCreator. InitializeInstance must run before Instance is read. StartWebHost must run
 * before RestartWebHost or Dispose, which both use the host it stored.
 */
using Microsoft.Extensions.Hosting;
using Cyleno.Reporter.CachingService.Resources;
using System;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class CWebHostStarter : IDisposable
    {
        private static CWebHostStarter _instance;
        private readonly IWebApiHostCreator _hostCreator;

        private IHost _webHost;

        public static void InitializeInstance(IWebApiHostCreator hostCreator)
        {
            // A later call replaces the earlier instance without disposing it.
            _instance = new CWebHostStarter(hostCreator);
        }

        public static CWebHostStarter Instance
        {
            get
            {
                if (_instance == null)
                {
                    throw new Exception("Web host starter is not initialized.");
                }

                return _instance;
            }
        }

        private CWebHostStarter(IWebApiHostCreator hostCreator)
        {
            _hostCreator = hostCreator;
        }

        /// <summary>
        /// A failure to create or start the host is passed back to the caller through the task.
        /// </summary>
        public async Task StartWebHost()
        {
            // Each call creates a fresh host and overwrites the stored one.
            _webHost = _hostCreator.CreateWebHost();
            await _webHost.StartAsync();
            Console.WriteLine("Service started.");
        }

        /// <summary>
        /// Being async void, this returns at its first await, so the caller cannot wait for the
        /// restart or observe its failures.
        /// </summary>
        public async void RestartWebHost()
        {
            Console.WriteLine("Restarting web host...");

            await _webHost.StopAsync();
            _webHost.Dispose();
            await StartWebHost();
        }

        public void Dispose()
        {
            Console.WriteLine("Stopping web host...");
            _webHost.StopAsync().GetAwaiter().GetResult();
            _webHost.Dispose();
        }
    }
}
