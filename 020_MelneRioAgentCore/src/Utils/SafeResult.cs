/*
 * Carries the outcome of an operation as either a value or an exception, so callers can check the
 * result instead of catching. A result is a success exactly when it holds no error. The
 * non-generic SafeResult holds the factories for both kinds. Its Try overloads run a delegate and
 * turn thrown exceptions into failures. OperationCanceledException is rethrown by default so that
 * cancellation still unwinds the caller.
 */
namespace MelneRio.Agent.Core.Utils;

/// <summary>
/// default(SafeResult&lt;TValue&gt;) has no error, so it counts as a success holding
/// default(TValue).
/// </summary>
public readonly struct SafeResult<TValue> : IEquatable<SafeResult<TValue>>
{
    private readonly TValue? _value;
    private readonly Exception? _error;

    public bool IsSuccess => _error == null;
    
    /// <summary>
    /// Reading Value on a failure rethrows the stored exception with `throw _error`, which restarts
    /// its stack trace here.
    /// </summary>
    public TValue Value { 
        get 
        {
            if (_error != null) { 
                throw _error;
            }
            return _value!;
        }
    }
    /// <summary>
    /// Never throws: on failure this is default, or the fallback set by OnError(Func).
    /// </summary>
    public TValue? ValueOrDefault => _value;
    
    public Exception? Error => _error;

    internal SafeResult(TValue? value, Exception? error)
    {
        _value = value;
        _error = error;
    }

    public SafeResult<TValue> OnError(Action<Exception> func)
    {
        if (_error != null)
        {
            func(_error);
        }

        return this;
    }

    /// <summary>
    /// The error is kept, so the result stays a failure; the fallback can be read through
    /// ValueOrDefault while Value still throws.
    /// </summary>
    public SafeResult<TValue> OnError(Func<Exception, TValue> func)
    {
        if (_error != null)
        {
            return new SafeResult<TValue>(func(_error), _error);
        }

        return this;
    }

    /// <summary>
    /// Both must be successes with equal values, or both failures whose exceptions are equal;
    /// Exception does not override Equals, so this is reference equality for most exceptions.
    /// </summary>
    public bool Equals(SafeResult<TValue> other)
    {
        if (this.IsSuccess != other.IsSuccess)
        {
            return false;
        }

        if (this.IsSuccess)
        {
            return this._value != null ? this._value.Equals(other._value) : other._value == null;
        }
        else
        {
            return _error?.Equals(other._error) ?? other._error == null;
        }
    }

    public override bool Equals(object? obj)
    {
        return obj is SafeResult<TValue> other && Equals(other);
    }

    /// <summary>
    /// Hashes the same field that Equals compares, so equal results hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        if (!this.IsSuccess)
        {
            return HashCode.Combine(_error);
        }
        else
        {
            return HashCode.Combine(_value);
        }

    }

    public static explicit operator TValue(SafeResult<TValue> obj)
    {
        return obj.Value;
    }

    /// <summary>
    /// Always gives a success, even for a null value.
    /// </summary>
    public static explicit operator SafeResult<TValue>(TValue obj)
    {
        return new SafeResult<TValue>(obj, null);
    }

    public static bool operator ==(SafeResult<TValue> left, SafeResult<TValue> right)
    {
        return left.Equals(right);
    }

    public static bool operator !=(SafeResult<TValue> left, SafeResult<TValue> right)
    {
        return !(left == right);
    }
}

/// <summary>
/// Outcome without a value, which also hosts the static factories for both result kinds.
/// </summary>
public readonly struct SafeResult : IEquatable<SafeResult>
{
    private readonly Exception? _error;

    public bool IsSuccess => _error == null;
    public Exception? Error => _error;

    internal SafeResult(Exception? error)
    {
        _error = error;
    }
    
    public SafeResult OnError(Action<Exception> func)
    {
        if (_error != null)
        {
            func(_error);
        }
        return this;
    }
    
    public bool Equals(SafeResult other)
    {
        if (this.IsSuccess != other.IsSuccess)
        {
            return false;
        }

        if (this.IsSuccess)
        {
            return true;
        }
        else
        {
            return _error?.Equals(other._error) ?? other._error == null;
        }
    }

    public override bool Equals(object? obj)
    {
        return obj is SafeResult other && Equals(other);
    }

    public override int GetHashCode()
    {
        if (!this.IsSuccess)
        {
            return HashCode.Combine(_error);
        }
        else
        {
            // Every success equals every other success, so all share one hash.
            return 0;
        }

    }

    public static bool operator ==(SafeResult left, SafeResult right)
    {
        return left.Equals(right);
    }

    public static bool operator !=(SafeResult left, SafeResult right)
    {
        return !(left == right);
    }

    public static SafeResult<TValue> Ok<TValue>(TValue value)
    {
        return new SafeResult<TValue>(value, null);
    }

    public static SafeResult Ok()
    {
        return new SafeResult(null);
    }
    
    /// <summary>
    /// Wraps the flag as a success value.
    /// </summary>
    public static SafeResult<FResultExtensions.FResultIfValue> If(bool ifResult)
    {
        return new SafeResult<FResultExtensions.FResultIfValue>(new FResultExtensions.FResultIfValue(ifResult), null);
    }

    public static SafeResult<TValue> Fail<TValue>(Exception error)
    {
        return new SafeResult<TValue>(default, error);
    }
    
    public static SafeResult Fail(Exception error)
    {
        return new SafeResult(error);
    }

    /// <summary>
    /// Cancellation is rethrown unless throwOnCancel is false; TaskCanceledException derives from
    /// OperationCanceledException and is treated the same way.
    /// </summary>
    public static SafeResult Try(Action func, bool throwOnCancel = true)
    {
        try
        {
            func();

            return Ok();
        }
        catch (Exception e)
        {
            if (e is OperationCanceledException && throwOnCancel)
            {
                throw;
            }
            return Fail(e);
        }
    }
    
    /// <summary>
    /// The delegate's own result is returned unchanged, failure included; only exceptions it throws
    /// are converted.
    /// </summary>
    public static SafeResult Try(Func<SafeResult> func, bool throwOnCancel = true)
    {
        try
        {
            return func();
        }
        catch (Exception e)
        {
            if (e is OperationCanceledException && throwOnCancel)
            {
                throw;
            }
            return Fail(e);
        }
    }
    
    public static SafeResult<TValue> Try<TValue>(Func<SafeResult<TValue>> func, bool throwOnCancel = true)
    {
        try
        {
            return func();
        }
        catch (Exception e)
        {
            if (e is OperationCanceledException && throwOnCancel)
            {
                throw;
            }
            return Fail<TValue>(e);
        }
    }
    
    /// <summary>
    /// Success wraps the returned value even if it is null.
    /// </summary>
    public static SafeResult<TValue> Try<TValue>(Func<TValue> func, bool throwOnCancel = true)
    {
        try
        {
            var res = func();

            return Ok(res);
        }
        catch (Exception e)
        {
            if (e is OperationCanceledException && throwOnCancel)
            {
                throw;
            }
            return Fail<TValue>(e);
        }
    }
}
