/*
 * Protobuf reply to a package install, giving a result code and, on error, the exception's
 * message, type name and full text.
 */
using System;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public class PackageInstallResponse
{
    public PackageInstallResponse() { }

    public PackageInstallResponse(ResultEnum result, Exception error = null)
    {
        Result = result;
        if (error != null)
        {
            // An AggregateException with exactly one inner exception is replaced by that inner
            // exception, so the reported type and message are those of the real failure. With more
            // inner exceptions, the aggregate is kept.
            if (error is AggregateException aggregateException && aggregateException.InnerExceptions is {Count: 1})
                error = aggregateException.InnerException ?? aggregateException;

            Error = new ExceptionInfo
            {
                Message = error.Message,
                Type = error.GetType().Name,
                FullInfo = error.ToString()
            };
        }
    }

    [ProtoMember(1)]
    public ResultEnum Result { get; set; }

    [ProtoMember(2)]
    public ExceptionInfo Error { get; set; }

    [ProtoContract]
    public class ExceptionInfo
    {
        [ProtoMember(1)]
        public string Message { get; set; }

        [ProtoMember(2)]
        public string Type { get; set; }

        [ProtoMember(3)]
        public string FullInfo { get; set; }
    }

    public enum ResultEnum
    {
        /// <summary>
        /// None is zero, and it is what a default-constructed response holds.
        /// </summary>
        None = 0,
        Success,
        VersionEquals,
        VersionDowngrade,
        InvalidPackage,
        FailedToInstall
    }

    public override string ToString() => Error != null ? $"{Result} - {Error?.Type}: {Error?.Message}" : $"{Result}";
}
