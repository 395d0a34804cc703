/*
 * Wraps a remote call's outcome as either a value or a serializable error record, so failures
 * cross the protobuf boundary as data. The sender builds it from a value or an exception; the
 * receiver reads the value through ValueOrThrow or the explicit cast, which throw the carried
 * error as a local exception, or calls ThrowIfError to check without reading.
 */
using System;
using ProtoBuf;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    [ProtoContract]
    public partial class VidVcfResponse<T>
    {
        [ProtoContract]
        public partial class ResponseException
        {
            [ProtoMember(1)]
            public string Message { get; set; } = "";

            [ProtoMember(2)]
            public string Type { get; set; } = "";

            [ProtoMember(3)]
            public string FullInfo { get; set; } = "";

            public ResponseException()
            {
            }

            public ResponseException(Exception exception)
            {
                // An AggregateException with exactly one inner exception is unwrapped so the
                // record shows that inner failure; with zero or several it is kept whole.
                if (exception is AggregateException aggregateException)
                {
                    var innerExceptions = aggregateException.InnerExceptions;
                    if (innerExceptions != null && innerExceptions.Count == 1)
                    {
                        exception = aggregateException.InnerException ?? aggregateException;
                    }
                }

                Message  = exception.Message;
                Type     = exception.GetType().Name;
                FullInfo = exception.ToString();
            }

            public override string ToString() => Type + ": " + Message;

            public Exception ToException() => new ExceptionResult(this);

            private partial class ExceptionResult : Exception
            {
                private ResponseException _surrogate;

                /// <summary>
                /// Printing the rethrown exception yields the full text recorded on the sending
                /// side, stack included.
                /// </summary>
                public override string ToString() => this._surrogate.FullInfo;
            }
        }

        [ProtoMember(1)]
        public T Value { get; set; }

        [ProtoMember(2)]
        public ResponseException Error { get; set; }


        /// <summary>
        /// Goes through the explicit operator, so it throws when Error is set.
        /// </summary>
        public T ValueOrThrow => (T)this;

        public VidVcfResponse()
        {
        }

        public VidVcfResponse(T value)
        {
            Value = value;
        }

        public VidVcfResponse(Exception exception)
        {
            Error = new ResponseException(exception);
        }

        public override string ToString()
        {
            if (Error != null)
            {
                return $"{ Error }";
            }
            return $"{ Value }";
        }

        public void ThrowIfError()
        {
            if (Error != null)
            {
                throw Error.ToException();
            }
        }

        public static explicit operator T(VidVcfResponse<T> surrogate)
        {
            // A null response throws ArgumentNullException instead of a null reference error.
            ArgumentNullException.ThrowIfNull(surrogate, nameof(surrogate));

            if (surrogate.Error != null)
            {
                throw surrogate.Error.ToException();
            }
            return surrogate.Value;
        }
    }
}
