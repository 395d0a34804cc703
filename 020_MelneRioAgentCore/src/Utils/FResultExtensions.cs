using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

#pragma warning disable CA1000 // Do not declare static members on generic types

namespace MelneRio.Agent.Core.Utils;

/// <summary>
/// Fluent helpers over SafeResult: each returns a result so calls chain, and exceptions from
/// callbacks mostly become failed results.
/// </summary>
public static class FResultExtensions
{
    #region Extenders

    /// <summary>
    /// A failed result yields defaultValue, never its Value.
    /// </summary>
    public static TValue? GetValueOrDefault<TValue>(this SafeResult<TValue> value, TValue? defaultValue = default)
        => value.IsSuccess ? value.Value : defaultValue;

    /// <summary>
    /// A failure throws its stored exception; a success passes through so the chain can continue.
    /// </summary>
    public static SafeResult<TValue> ThrowIfError<TValue>(this SafeResult<TValue> value)
        => value.Error is { } error ? throw error : value;

    public static SafeResult ThrowIfError(this SafeResult value)
        => value.Error is { } error ? throw error : value;

    /// <summary>
    /// Execute provided function if value is in success state and return new result
    /// While it's simpler to fail by throwing exception that will be caught by outer Try
    /// OnFault or Result will be replaced anyway
    /// </summary>
    public static SafeResult<TOut> Change<TValue, TOut>(
        this SafeResult<TValue> value,
        Func<SafeResult<TValue>, SafeResult<TOut>> func)
        => SafeResult.Try(() => func(value));

    /// <inheritdoc cref="Change{TValue,TOut}(SafeResult{TValue}, Func{SafeResult{TValue},SafeResult{TOut}})"/>
    public static SafeResult Change<TValue>(
        this SafeResult<TValue> value,
        Func<SafeResult<TValue>, SafeResult> func)
        => SafeResult.Try(() => func(value));

    /// <inheritdoc cref="Change{TValue,TOut}(SafeResult{TValue}, Func{SafeResult{TValue},SafeResult{TOut}})"/>
    public static SafeResult<TOut> Change<TOut>(
        this SafeResult value,
        Func<SafeResult, SafeResult<TOut>> func)
        => SafeResult.Try(() => func(value));

    /// <inheritdoc cref="Change{TValue,TOut}(SafeResult{TValue}, Func{SafeResult{TValue},SafeResult{TOut}})"/>
    public static SafeResult Change(
        this SafeResult value,
        Func<SafeResult, SafeResult> func)
        => SafeResult.Try(() => func(value));

    /// <summary>
    /// Execute provided action if Error exists in value and is of provided type
    /// If value.Error is OperationCanceledException will rethrow (default)
    /// If error inside onError function will fail with that error
    /// </summary>
    public static SafeResult<TValue> OnFault<TValue, TException>(
        this SafeResult<TValue> value,
        Action<TException>? onError,
        bool throwOnCancel = true,
        bool catchActionError = true) where TException : Exception
    {
        // Cancellation is rethrown before the type filter, so even a handler for
        // OperationCanceledException never sees it unless throwOnCancel is false.
        if (throwOnCancel && value.Error is OperationCanceledException)
            throw value.Error;
        // Success, or an error of another type, skips the handler.
        if (value.Error is not TException e)
            return value;
        try
        {
            onError?.Invoke(e);
        }
        catch (Exception ex) when (catchActionError)
        {
            // The handler's exception replaces the original error; with catchActionError false it
            // reaches the caller instead.
            return SafeResult.Fail<TValue>(ex);
        }

        // The handler only observes: the original failure is returned unchanged.
        return value;
    }

    /// <summary>
    /// Execute provided action if Error exists in value
    /// If value.Error is OperationCanceledException will rethrow (default)
    /// If error inside onError function will fail with that error
    /// </summary>
    public static SafeResult<TValue> OnFault<TValue>(
        this SafeResult<TValue> value,
        Action<Exception>? onError,
        bool throwOnCancel = true,
        bool catchActionError = true)
    {
        if (throwOnCancel && value.Error is OperationCanceledException)
            throw value.Error;
        // Unlike the typed overload, every error reaches the handler.
        if (value.Error is not { } e)
            return value;
        try
        {
            onError?.Invoke(e);
        }
        catch (Exception ex) when (catchActionError)
        {
            return SafeResult.Fail<TValue>(ex);
        }

        return value;
    }

    /// <summary>
    /// Execute provided function if Error exists in value
    /// If value.Error is OperationCanceledException will rethrow (default)
    /// If error inside onError function will fail with that error
    /// </summary>
    public static SafeResult<TValue> OnFault<TValue>(
        this SafeResult<TValue> value,
        Func<Exception, SafeResult<TValue>>? onError,
        bool throwOnCancel = true,
        bool catchActionError = true)
    {
        if (throwOnCancel && value.Error is OperationCanceledException)
            throw value.Error;
        // Without a handler the failure is kept as is.
        if (value.Error is not { } e || onError is null)
            return value;
        try
        {
            // The handler's result replaces the failure, so it can recover into a success.
            value = onError(e);
        }
        catch (Exception ex) when (catchActionError)
        {
            value = SafeResult.Fail<TValue>(ex);
        }

        return value;
    }

    /// <summary>
    /// Execute provided action if Error exists in value and is of provided type
    /// If value.Error is OperationCanceledException will rethrow (default)
    /// If error inside onError function will fail with that error
    /// </summary>
    public static SafeResult OnFault<TException>(
        this SafeResult value,
        Action<TException>? onError,
        bool throwOnCancel = true,
        bool catchActionError = true) where TException : Exception
    {
        if (throwOnCancel && value.Error is OperationCanceledException)
            throw value.Error;
        if (value.Error is not TException e)
            return value;
        try
        {
            onError?.Invoke(e);
        }
        catch (Exception ex) when (catchActionError)
        {
            return SafeResult.Fail(ex);
        }

        return value;
    }

    /// <summary>
    /// Execute provided action if Error exists in value
    /// If value.Error is OperationCanceledException will rethrow (default)
    /// If error inside onError function will fail with that error
    /// </summary>
    public static SafeResult OnFault(
        this SafeResult value,
        Action<Exception>? onError,
        bool throwOnCancel = true,
        bool catchActionError = true)
    {
        if (throwOnCancel && value.Error is OperationCanceledException)
            throw value.Error;
        if (value.Error is not { } e)
            return value;
        try
        {
            onError?.Invoke(e);
        }
        catch (Exception ex) when (catchActionError)
        {
            return SafeResult.Fail(ex);
        }

        return value;
    }

    /// <summary>
    /// Singular error handler - logs error in value if exists
    /// File name is not logged to make output cleaner
    /// </summary>
    public static SafeResult LogFault(
        this SafeResult value,
        ILogger logger,
        [CallerMemberName] string? caller = null)
    {
        // Only failures are logged; caller defaults to the calling member's name.
        if (!value.IsSuccess)
            logger.FunctionError(value.Error, caller);
        return value;
    }

    /// <inheritdoc cref="LogFault(SafeResult,ILogger,string?)"/>
    public static SafeResult<TValue> LogFault<TValue>(
        this SafeResult<TValue> value,
        ILogger logger,
        [CallerMemberName] string? caller = null)
    {
        if (!value.IsSuccess)
            logger.FunctionError(value.Error, caller);
        return value;
    }

    /// <summary>
    /// Execute provided function if the value is in success state  - It's opposite OnFault action
    /// If error inside onError function will fail with that error
    /// </summary>
    public static SafeResult<TValue> OnSuccess<TValue>(
        this SafeResult<TValue> value,
        Action<TValue> func)
    {
        if (!value.IsSuccess)
            return value;
        try
        {
            func(value.Value!);
        }
        catch (Exception e)
        {
            // An exception from func turns the success into a failure carrying that exception.
            return SafeResult.Fail<TValue>(e);
        }

        return value;
    }

    /// <inheritdoc cref="OnSuccess{TValue}(SafeResult{TValue},Action{TValue})"/>
    public static SafeResult OnSuccess(
        this SafeResult value,
        Action func)
    {
        if (value.IsSuccess)
        {
            try
            {
                func();
            }
            catch (Exception e)
            {
                return SafeResult.Fail(e);
            }
        }

        return value;
    }

    /// <summary>
    /// Checking function to execute Then or Else depending on the value of IfResult set from If() alias SafeResult.If()
    /// </summary>
    public static SafeResult<FResultIfValue> Then(this SafeResult<FResultIfValue> value, Action func)
    {
        // Failures skip every branch and pass along unchanged.
        if (!value.IsSuccess)
            return value;
        if (value.Value.IfResult)
        {
            try
            {
                func.Invoke();
                // The incoming value is returned so its IfResult tells a following Else whether
                // Then applied.
                return value;
            }
            catch (Exception e)
            {
                return SafeResult.Fail<FResultIfValue>(e);
            }
        }

        return value;
    }

    /// <inheritdoc cref="Then(SafeResult{FResultIfValue},Action)"/>
    public static SafeResult<FResultIfValue> Else(this SafeResult<FResultIfValue> value, Action func)
    {
        if (!value.IsSuccess)
            return value;
        if (!value.Value.IfResult)
        {
            try
            {
                func.Invoke();
                // After Else the result tells whether Else itself ran, not the original condition.
                return SafeResult.If(true);
            }
            catch (Exception e)
            {
                return SafeResult.Fail<FResultIfValue>(e);
            }
        }

        return SafeResult.If(false);
    }

    /// <inheritdoc cref="Then(SafeResult{FResultIfValue},Action)"/>
    public static SafeResult<FResultIfValue> ElseIf(
        this SafeResult<FResultIfValue> value,
        Func<bool> ifFunc,
        Action func)
    {
        if (!value.IsSuccess)
            return value;
        // ifFunc is evaluated only when no earlier branch matched; it runs outside the try, so its
        // exception reaches the caller.
        if (!value.Value.IfResult && ifFunc())
        {
            try
            {
                func.Invoke();
                return SafeResult.If(true);
            }
            catch (Exception e)
            {
                return SafeResult.Fail<FResultIfValue>(e);
            }
        }

        return value;
    }

    /// <summary>
    /// A default instance has IfResult false.
    /// </summary>
    public readonly struct FResultIfValue(bool ifResult)
    {
        public bool IfResult { get; } = ifResult;
    }

    #endregion Extenders
}
