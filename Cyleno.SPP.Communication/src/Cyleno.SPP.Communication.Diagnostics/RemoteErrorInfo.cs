using System;
using ProtoBuf;

namespace Cyleno.SPP.Communication.Diagnostics;

/// <summary>
/// An exception as it crosses the wire: its type, message, stack trace and inner exception. On the caller it is
/// rebuilt as the same exception type when that type is known there and takes a message, else as Exception; the
/// remote type and stack trace are kept in its Data.
/// </summary>
[ProtoContract]
public sealed class RemoteErrorInfo
{
    private const int MaxDepth = 8;

    [ProtoMember(1)]
    public string TypeName { get; set; }

    [ProtoMember(2)]
    public string Message { get; set; }

    [ProtoMember(3)]
    public string RemoteStackTrace { get; set; }

    [ProtoMember(4)]
    public RemoteErrorInfo Inner { get; set; }

    public static RemoteErrorInfo FromException(Exception exception) => FromException(exception, 0);

    public Exception ToException()
    {
        var inner = Inner?.ToException();
        var exception = Create(Type.GetType(TypeName ?? "", throwOnError: false), inner)
                        ?? (inner == null ? new Exception(Message) : new Exception(Message, inner));
        exception.Data["RemoteExceptionType"] = TypeName;
        exception.Data["RemoteStackTrace"] = RemoteStackTrace;
        return exception;
    }

    private static RemoteErrorInfo FromException(Exception exception, int depth)
    {
        var type = exception.GetType();
        return new RemoteErrorInfo
        {
            TypeName = $"{type.FullName}, {type.Assembly.GetName().Name}",
            Message = exception.Message,
            RemoteStackTrace = exception.StackTrace,
            Inner = exception.InnerException != null && depth < MaxDepth
                ? FromException(exception.InnerException, depth + 1)
                : null
        };
    }

    private Exception Create(Type type, Exception inner)
    {
        if (type == null || !typeof(Exception).IsAssignableFrom(type) || type.IsAbstract)
            return null;
        try
        {
            // The (message, inner) form first: some types read a single string as a parameter name.
            var withInner = type.GetConstructor(new[] { typeof(string), typeof(Exception) });
            if (withInner != null)
                return (Exception)withInner.Invoke(new object[] { Message, inner });
            var withMessage = type.GetConstructor(new[] { typeof(string) });
            return inner == null && withMessage != null ? (Exception)withMessage.Invoke(new object[] { Message }) : null;
        }
        catch
        {
            return null;
        }
    }
}
