/*
 * Guard extensions that throw argument exceptions named after the caller's argument expression,
 * which CallerArgumentExpression captures. The NotNull attributes let the compiler treat the
 * argument as non-null after a call returns.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace MelneRio.Agent.Satellites.Utilities;

internal static class ExceptionExtensions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void ThrowIfNullArgument([NotNull]this object? argument, [CallerArgumentExpression(nameof(argument))] string? paramName = null)
    {
        if (argument is null)
        {
            throw new ArgumentNullException(paramName);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNull]
    public static string ThrowIfNullOrWhitespace([NotNull]this string? argument, [CallerArgumentExpression(nameof(argument))] string? paramName = "")
    {
        if (!string.IsNullOrWhiteSpace(argument))
        {
            return argument;
        }

        if (argument is null)
        {
            throw new ArgumentNullException(paramName);
        }

        throw new ArgumentException("Argument is whitespace", paramName);

    }
}
