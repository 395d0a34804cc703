/*
 * Ties the web host's life to the application lifetime. StartAsync only registers callbacks, so
 * the web host is created after the application reports it has started. OnStarted sets up the
 * shared CWebHostStarter and adds it to a disposable list, which OnStopping disposes.
 */
using Microsoft.Extensions.Hosting;
using Cyleno.Reporter.CachingService.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class CWebServiceImpl
    {
        private readonly IHostApplicationLifetime _appLifetime;
        private readonly IWebApiHostCreator _hostCreator;
        private readonly CWebServiceConfiguration _config;

        private readonly CDisposableList _disposables;

        public CWebServiceImpl(IHostApplicationLifetime appLifetime, IWebApiHostCreator hostCreator, CWebServiceConfiguration config)
        {
            _appLifetime = appLifetime;
            _hostCreator = hostCreator;
            _config = config;
            _disposables = new CDisposableList();
        }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            _appLifetime.ApplicationStarted.Register(OnStarted);
            _appLifetime.ApplicationStopping.Register(OnStopping);
            _appLifetime.ApplicationStopped.Register(OnStopped);

            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            Log.Message("Stop method called.");

            return Task.CompletedTask;
        }

        private void OnStarted()
        {
            try
            {
                Log.Message("Starting service.");

                CWebHostStarter.InitializeInstance(_hostCreator);
                // Registering the starter here lets OnStopping dispose it along with the list.
                _disposables.Add(CWebHostStarter.Instance);

                // Blocks until the host has started, so any failure lands in the catch below. The
                // catch then asks the application to stop instead of running without a web host.
                CWebHostStarter.Instance.StartWebHost().GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Exception(e, "Failed to start service.");
                _appLifetime.StopApplication();
            }
        }

        /// <summary>
        /// Polls once a second, with no time limit, until the named machine mutex exists.
        /// </summary>
        private static void WaitForServiceMutex()
        {
            var waitPeriod = TimeSpan.FromSeconds(1);

            while (!CMachineMutex.IsMutexExist("Service", "IsAlive"))
            {
                Log.Message("Waiting for service mutex...");
                Task.Delay(waitPeriod).Wait();
            }
        }

        private void OnStopping()
        {
            Log.Message("Receive stop request.");
            _disposables.Dispose();
        }

        private static void OnStopped()
        {
            Log.Message("Service stopped.");
        }
    }
}
