/*
 * Gathers disposables and disposes each in the order it was added when disposed itself, using
 * DisposeSafe so a failing item is logged and the remaining items are still disposed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Vcf.Proxy.Extensions {
    internal class CompositeDisposable : IDisposable {
        private readonly ILogger<CompositeDisposable> _logger;
        private readonly List<IDisposable> _disposables;

        public CompositeDisposable(ILogger<CompositeDisposable> logger) {
            _logger = logger;
            _disposables = new List<IDisposable>();
        }

        public void Add(IDisposable instance) {
            _disposables.Add(instance);
        }
        
        public void Dispose() {
            foreach (var disposable in _disposables)
            {
                disposable.DisposeSafe(_logger);
            }
        }
    }
}
