/*
 * Declares serializable exception types and a process-wide stack of shutdown handlers.
 * ModuleLoadExceptionHandlerException carries a second, nested exception beside the usual inner
 * one. It writes that exception into serialization data, reads it back, and prints both in
 * ToString. ModuleUninitializer is a single shared instance: its constructor subscribes to the
 * current AppDomain's DomainUnload and ProcessExit events, and AddHandler pushes EventHandler
 * delegates onto it. When either event fires, the pushed handlers run newest first under the same
 * static lock that AddHandler takes. The remaining types are exceptions with message or default
 * constructors plus the standard serialization constructor.
 */
#pragma warning disable 8600 // Converting null literal or possible null value to non-nullable type.
#pragma warning disable 8601 // Possible null reference assignment.
#pragma warning disable 8602 // Dereference of a possibly null reference.
#pragma warning disable 8603 // Possible null reference return.
#pragma warning disable 8604 // Possible null reference argument.
#pragma warning disable 8618 // Non-nullable variable must contain a non-null value when exiting constructor. Consider declaring it as nullable.
#pragma warning disable 8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning disable 8632 // Nullable annotation for non-nullable parameter.
#pragma warning disable 8765 // Nullability of type of parameter doesn't match overridden member.
#pragma warning disable CS0824 // Constructor is marked external
#pragma warning disable CS8908 // The type might be used as a pointer to a managed array
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ObjectiveC;
using System.Runtime.Versioning;

namespace b
{
    /// <summary>
    /// Inside namespace b this class hides System.Exception for unqualified references, because a
    /// type in the enclosing namespace wins over one brought in by a using directive. The other
    /// types here name global::System.Exception explicitly, so none of them derives from this
    /// class.
    /// </summary>
    [Serializable]
    internal class Exception : global::System.Exception
    {
        protected Exception(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {

            return;
        }

        public Exception(global::System.String message, global::System.Exception innerException) : base(message, innerException)
        {

            return;
        }

        public Exception(global::System.String message) : base(message)
        {

            return;
        }
    }

    [Serializable]
    internal class ModuleLoadException : global::System.Exception
    {
        /// <summary>
        /// Message text for a second failure that follows the one that stopped the module from
        /// loading. Being const, its value is copied into any code that reads it at build time, so
        /// a change reaches that code only when it is rebuilt.
        /// </summary>
        public const global::System.String Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            return;
        }

        public ModuleLoadException(global::System.String message, global::System.Exception innerException) : base(message, innerException)
        {
            return;
        }

        public ModuleLoadException(global::System.String message) : base(message)
        {
            return;
        }
    }

    /// <summary>
    /// Keeps two failures: the primary one travels as the standard InnerException and a later one
    /// in NestedException, so the second does not replace the first.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : global::b.ModuleLoadException
    {
        /// <summary>
        /// Format items: {0} type name, {1} message, {2} primary (inner) exception text, {3} nested
        /// exception text; each exception sits between its own start and end marker lines.
        /// </summary>
        private const global::System.String formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private global::System.Exception _NestedException;

        protected ModuleLoadExceptionHandlerException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // Reads under the same "NestedException" key that GetObjectData writes. If the two
            // names ever differ, GetValue throws SerializationException for the missing entry. A
            // null stored value comes back as null.
            this.NestedException = ((global::System.Exception)(info.GetValue("NestedException", typeof(global::System.Exception))))!;
            global::System.GC.KeepAlive(this);
        }

        public ModuleLoadExceptionHandlerException(global::System.String message, global::System.Exception innerException, global::System.Exception nestedException) : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        public global::System.Exception NestedException
        {
            get
            {
                return this._NestedException;
            }
            set
            {
                this._NestedException = value;
            }
        }

        public override global::System.String ToString()
        {
            // Example: with Message "load failed", no inner exception and a nested
            // InvalidOperationException, the result is a newline, then
            // "b.ModuleLoadExceptionHandlerException: load failed", an empty primary section, and
            // the nested exception's own ToString text between the nested markers.
            var innerExceptionString = string.Empty;
            if (base.InnerException != null)
            {
                innerExceptionString = base.InnerException.ToString()!;
            }

            var nestedExceptionString = string.Empty;
            if (this.NestedException != null)
            {
                nestedExceptionString = this.NestedException.ToString()!;
            }
            return string.Format(global::b.ModuleLoadExceptionHandlerException.formatString, this.GetType(), (base.Message is not null ? base.Message : (string.Empty)), innerExceptionString, nestedExceptionString);
        }

        [System.Security.SecurityCritical]
        public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stored with declared type System.Exception, matching the typeof used by the
            // deserializing constructor.
            info.AddValue("NestedException", this.NestedException, typeof(global::System.Exception));
            global::System.GC.KeepAlive(this);
        }
    }

    internal class ModuleUninitializer : global::System.Collections.Stack
    {
        private static global::System.Object _lock = new global::System.Object();

        /// <summary>
        /// Built by the static field initializer. Because the class also declares an explicit
        /// static constructor, that initializer runs on first use of the type, and that is when the
        /// AppDomain event subscriptions happen.
        /// </summary>
        internal static global::b.ModuleUninitializer _ModuleUninitializer = new global::b.ModuleUninitializer();

        [System.Security.SecuritySafeCritical]
        internal void AddHandler(global::System.EventHandler handler)
        {
            var lockTaken = false;

            try
            {
                global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                // The ref overload sets lockTaken only once the lock is actually held. The finally
                // block therefore releases it only in that case, even if an exception strikes
                // before acquisition.
                global::System.Threading.Monitor.Enter(global::b.ModuleUninitializer._lock, ref lockTaken);
                global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                // Pushed onto the stack, so the last handler added is the first to run at
                // shutdown.
                this.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(global::b.ModuleUninitializer._lock);
                }
            }
        }

        [System.Security.SecurityCritical]
        static ModuleUninitializer()
        {
            return;
        }

        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, so the handler walk runs on whichever event the
            // runtime raises, and once for each if both are raised.
            var eventHandler = new global::System.EventHandler(this.SingletonDomainUnload);
            global::System.AppDomain.CurrentDomain.DomainUnload += eventHandler;
            global::System.AppDomain.CurrentDomain.ProcessExit += eventHandler;
            return;
        }

        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        [System.Security.SecurityCritical]
        private void SingletonDomainUnload(global::System.Object source, global::System.EventArgs arguments)
        {
            var lockTaken = false;

            try
            {
                global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                global::System.Threading.Monitor.Enter(global::b.ModuleUninitializer._lock, ref lockTaken);
                // Stack enumeration starts at the top: after AddHandler(A) and then AddHandler(B),
                // B runs before A. An exception from a handler ends the loop, and the finally
                // blocks still release the lock. A handler that calls AddHandler on this thread
                // re-enters the lock, because Monitor is reentrant. It then changes the stack
                // mid-walk, and the next MoveNext throws InvalidOperationException.
                global::System.Collections.IEnumerator enumerator = this.GetEnumerator();

                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((global::System.EventHandler)(enumerator.Current)).Invoke(source, arguments);
                    }
                }
                finally
                {
                    var disposable = (enumerator as global::System.IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(global::b.ModuleUninitializer._lock);
                }
            }
        }
    }

    /// <summary>
    /// Built only through the parameterless or serialization constructor, so its Message is the
    /// default text supplied by System.Exception.
    /// </summary>
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : global::System.Exception
    {
        protected OpenMPWithMultipleAppdomainsException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            return;
        }

        public OpenMPWithMultipleAppdomainsException() : base()
        {

            return;
        }
    }
}
