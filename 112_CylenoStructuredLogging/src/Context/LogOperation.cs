/*
 * Times a named operation and logs its start and finish through Serilog. It also keeps a chain of
 * nested operations for each async flow. The internal constructor links the new instance under the
 * current operation, makes it current, writes the start event and then starts the stopwatch.
 * Dispose writes the finish event with the elapsed time and makes the parent current again.
 * ToString renders the chain of open operations as a dotted path.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Serilog;
using Serilog.Events;

using Cyleno.StructuredLogging.Enrichers;

namespace Cyleno.StructuredLogging.Context
{
    public class LogOperation : IDisposable, IFormattable
    {
        // ReSharper disable once UseNameofExpression
        private const string EnterOperationTemplate = "-->{OperationName:l}";
        // ReSharper disable once UseNameofExpression
        private const string FinishOperationTemplate = "<--{OperationName:l} (in {OperationElapsed:g}) {FinishOperationText:l}";
        /// <summary>
        /// Because this is an AsyncLocal, each async flow sees its own current operation, and a
        /// value set inside a child flow does not flow back to its caller.
        /// </summary>
        private static readonly AsyncLocal<LogOperation> CurrentOperationContainer = new AsyncLocal<LogOperation>();

        private readonly ILogger _logger;
        private readonly Stopwatch _sw;
        private readonly LogEventLevel _level;
        private int _disposed;


        public static LogOperation CurrentOperation => CurrentOperationContainer.Value;

        // set finish-message if some of resource it's operations was finished
        public static string FinishText { get => (CurrentOperation ?? new LogOperation()).FinishOperationText; set => (CurrentOperation ?? new LogOperation()).FinishOperationText = value; }

        public string OperationName { get; }
        public string OperationMessage { get; }
        public int? AsyncContextId { get; }
        /// <summary>
        /// CompareExchange with equal values reads _disposed atomically and never changes it.
        /// </summary>
        public bool Disposed => Interlocked.CompareExchange(ref _disposed, 0, 0) != 0;
        public LogOperation Parent { get; }
        public LogOperation Child { get; private set; }
        public StackFrame StackFrame { get; }
        public string FinishOperationText { get; set; } = string.Empty;

        private LogOperation()
        { }

        internal LogOperation(ILogger logger, string operationName, int stackDeep, LogEventLevel level, string operationMessage = null)
        {
            _level = level;
            _logger = logger;
            OperationName = operationName;

            // Parent must be read before the current operation is replaced below, or the operation
            // would become its own parent.
            Parent = CurrentOperationContainer.Value;
            if (Parent != null)
            {
                Parent.Child = this;
            }

            CurrentOperationContainer.Value = this;

            // actual when begin frame in other async context
            AsyncContextId = AsyncContextIdEnricher.CurAsyncContextId.Value?.ContextId;

            // stackDeep is the number of frames to skip, and true asks for file and line
            // information.
            StackFrame = new StackFrame(stackDeep, true);

            OperationMessage = operationMessage;

            if (_logger != null && _logger.IsEnabled(_level))
            {
                if (string.IsNullOrWhiteSpace(operationMessage))
                {
                    _logger.Write(_level, EnterOperationTemplate, OperationName);
                }
                else
                {
                    // The doubled braces give a literal {OperationName:l} token, while
                    // operationMessage is spliced into the template text, so any braces inside it
                    // are parsed as template tokens; name "Load" with message "for user" logs
                    // "-->Load for user".
                    _logger.Write(_level, $"-->{{OperationName:l}} {operationMessage}", OperationName);
                }
            }

            // The stopwatch starts last, so the elapsed time does not include the start logging.
            _sw = Stopwatch.StartNew();
        }

        public void Dispose()
        {
            _sw.Stop();

            // Only the first call changes _disposed from 0 to 1 and goes on; any later call
            // returns without a second finish event.
            if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
            {
                return;
            }

            // ReSharper disable once ConstantNullCoalescingCondition
            if (_logger != null && _logger.IsEnabled(_level))
            {
                // The :g format gives the short TimeSpan form, for example 0:00:01.5 for one and a
                // half seconds.
                _logger.Write(_level, FinishOperationTemplate, OperationName, _sw.Elapsed, FinishOperationText);
            }

            CurrentOperationContainer.Value = Parent;
        }

        public override string ToString()
        {
            List<string> operations = new List<string>();

            // The walk starts at the ambient current operation, not at this instance, and skips
            // operations that are disposed or have blank names.
            for (LogOperation c = CurrentOperation; c != null; c = c.Parent)
            {
                if (!c.Disposed && !string.IsNullOrWhiteSpace(c.OperationName))
                {
                    operations.Add(c.OperationName.Replace(' ', '_'));
                }
            }

            if (!operations.Any())
            {
                return string.Empty;
            }

            // Names are collected innermost first, so after reversing, "Load Data" with a nested
            // "Parse" renders as [Load_Data.Parse].
            operations.Reverse();

            return $"[{string.Join(".", operations)}]";
        }

        /// <summary>
        /// The format and provider are ignored.
        /// </summary>
        string IFormattable.ToString(string format, IFormatProvider formatProvider) => ToString();
    }
}
