/*
 * Builds convenience wrappers over PushLock in two styles. Key-based calls acquire a read or write
 * hold up front and return a disposable key whose Dispose releases it; the Async object does the
 * same through awaited acquisition. Delegate-based calls acquire the hold, run the given action or
 * function, and release the hold in a finally, with synchronous and task-returning variants and
 * optional tokens that apply to acquisition. Callers see the abstract node types, while the keys
 * actually created are the private imp classes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Dust.Threading;

public static class PushLockExtenstion
{
    /// <summary>
    /// Formats the message text for an argument-null exception naming the given parameter.
    /// </summary>
    private static string CannotBeNull(string name)
    {
        return $"The argument '{name}' cannot be 'null'.";
    }
    
    public static class node
    {
        /// <summary>
        /// Disposable handle for one hold on the lock; Dispose releases the same kind of hold that
        /// was taken, so a using block pairs each acquire with its release.
        /// </summary>
        public abstract class Key : IDisposable
        {
            protected readonly PushLock _Lock;

            public abstract void Dispose();

            protected Key(PushLock @lock)
            {
                _Lock = @lock;
            }
        }

        /// <summary>
        /// Each method returns a task that completes with a key once the read or write hold is
        /// held, or faults or cancels without a key if acquisition fails.
        /// </summary>
        public abstract class Async
        {
            protected readonly PushLock _Lock;

            public abstract Task<Key> Read();

            public abstract Task<Key> Read(CancellationToken cancellation);

            public abstract Task<Key> Write();

            public abstract Task<Key> Write(CancellationToken cancellation);

            protected Async(PushLock @lock)
            {
                _Lock = @lock;
            }
        }
    }

    /// <summary>
    /// Acquisition happens before the key is returned, so if Begin throws, nothing is handed back
    /// and there is nothing to release.
    /// </summary>
    public static node.Key Read(this PushLock @lock)
    {
        return new imp.KeyRead(@lock).Begin();
    }

    public static node.Key Read(this PushLock @lock, CancellationToken cancellation)
    {
        return new imp.KeyRead(@lock).Begin(cancellation);
    }

    public static node.Key Write(this PushLock @lock)
    {
        return new imp.KeyWrite(@lock).Begin();
    }

    public static node.Key Write(this PushLock @lock, CancellationToken cancellation)
    {
        return new imp.KeyWrite(@lock).Begin(cancellation);
    }

    /// <summary>
    /// The returned object holds no lock itself; each call on it creates and acquires a fresh key.
    /// </summary>
    public static node.Async Async(this PushLock @lock)
    {
        return new imp.Async(@lock);
    }

    /// <summary>
    /// The finally releases the read hold even when the delegate throws, and the exception still
    /// propagates to the caller.
    /// </summary>
    public static void Read(this PushLock @lock, Action action)
    {
        @lock.BeginRead();
        try
        {
            action();
        }
        finally
        {
            @lock.EndRead();
        }
    }

    public static void Read(this PushLock @lock, CancellationToken cancellation, Action action)
    {
        @lock.BeginRead(cancellation);
        try
        {
            action();
        }
        finally
        {
            // The release uses the overload without a token, so a cancelled token cannot stop the
            // hold from being given back.
            @lock.EndRead();
        }
    }

    public static void Read(this PushLock @lock, CancellationToken cancellation, Action<CancellationToken> action)
    {
        @lock.BeginRead(cancellation);
        try
        {
            action(cancellation);
        }
        finally
        {
            @lock.EndRead();
        }
    }

    /// <summary>
    /// The value overloads pass the argument through to the delegate, so it can be a static lambda
    /// with no captured state.
    /// </summary>
    public static void Read<T>(this PushLock @lock, Action<T> action, T value)
    {
        @lock.BeginRead();
        try
        {
            action(value);
        }
        finally
        {
            @lock.EndRead();
        }
    }

    public static void Read<T>(this PushLock @lock, CancellationToken cancellation, Action<T> action, T value)
    {
        @lock.BeginRead(cancellation);
        try
        {
            action(value);
        }
        finally
        {
            @lock.EndRead();
        }
    }

    public static void Read<T>(this PushLock @lock, CancellationToken cancellation, Action<CancellationToken, T> action, T value)
    {
        @lock.BeginRead(cancellation);
        try
        {
            action(cancellation, value);
        }
        finally
        {
            @lock.EndRead();
        }
    }

    /// <summary>
    /// The delegate's value is returned only after the finally has released the hold.
    /// </summary>
    public static R Read<R>(this PushLock @lock, Func<R> function)
    {
        @lock.BeginRead();
        try
        {
            return function();
        }
        finally
        {
            @lock.EndRead();
        }
    }

    public static R Read<T, R>(this PushLock @lock, Func<T, R> function, T value)
    {
        @lock.BeginRead();

        try
        {
            return function(value);
        }
        finally
        {
            @lock.EndRead();
        }
    }

    /// <summary>
    /// Awaits both acquisition and the delegate's task, so the read hold covers the whole
    /// asynchronous work, not just the point where the delegate returns its task.
    /// </summary>
    public static async Task Read(this PushLock @lock, Func<Task> action)
    {
        await @lock.BeginReadAsync();
        try
        {
            await action();
        }
        finally
        {
            await @lock.EndReadAsync();
        }
    }

    public static async Task Read<T>(this PushLock @lock, Func<T, Task> action, T value)
    {
        await @lock.BeginReadAsync();
        try
        {
            await action(value);
        }
        finally
        {
            await @lock.EndReadAsync();
        }
    }

    public static async Task<R> Read<R>(this PushLock @lock, Func<Task<R>> function)
    {
        await @lock.BeginReadAsync();
        try
        {
            return await function();
        }
        finally
        {
            await @lock.EndReadAsync();
        }
    }

    public static async Task<R> Read<R>(this PushLock @lock, CancellationToken cancellation, Func<Task<R>> function)
    {
        await @lock.BeginReadAsync(cancellation);
        try
        {
            return await function();
        }
        finally
        {
            // Released without the token for the same reason as in the synchronous forms: a
            // cancelled token must not leave the read hold in place.
            await @lock.EndReadAsync();
        }
    }

    /// <summary>
    /// The same token governs the wait for the read hold and is then handed to the delegate.
    /// </summary>
    public static async Task<R> Read<R>(this PushLock @lock, CancellationToken cancellation, Func<CancellationToken, Task<R>> function)
    {
        await @lock.BeginReadAsync(cancellation);
        try
        {
            return await function(cancellation);
        }
        finally
        {
            await @lock.EndReadAsync();
        }
    }

    public static async Task<R> Read<T, R>(this PushLock @lock, Func<T, Task<R>> function, T value)
    {
        await @lock.BeginReadAsync();
        try
        {
            return await function(value);
        }
        finally
        {
            await @lock.EndReadAsync();
        }
    }

    /// <summary>
    /// Runs the delegate under the exclusive hold; acquisition waits while any reader or another
    /// writer holds the lock.
    /// </summary>
    public static void Write(this PushLock @lock, Action action)
    {
        @lock.BeginWrite();
        try
        {
            action();
        }
        finally
        {
            @lock.EndWrite();
        }
    }

    public static void Write<T>(this PushLock @lock, Action<T> action, T value)
    {
        @lock.BeginWrite();
        try
        {
            action(value);
        }
        finally
        {
            @lock.EndWrite();
        }
    }

    public static R Write<R>(this PushLock @lock, Func<R> function)
    {
        @lock.BeginWrite();
        try
        {
            return function();
        }
        finally
        {
            @lock.EndWrite();
        }
    }

    public static R Write<T, R>(this PushLock @lock, Func<T, R> function, T value)
    {
        @lock.BeginWrite();
        try
        {
            return function(value);
        }
        finally
        {
            @lock.EndWrite();
        }
    }


    public static async Task Write(this PushLock @lock, Func<Task> action)
    {
        await @lock.BeginWriteAsync();
        try
        {
            await action();
        }
        finally
        {
            // EndWrite only releases a semaphore, so the asynchronous forms call it directly
            // rather than through an awaitable version.
            @lock.EndWrite();
        }
    }

    public static async Task Write<T>(this PushLock @lock, Func<T, Task> action, T value)
    {
        await @lock.BeginWriteAsync();
        try
        {
            await action(value);
        }
        finally
        {
            @lock.EndWrite();
        }
    }

    public static async Task<R> Write<R>(this PushLock @lock, Func<Task<R>> function)
    {
        await @lock.BeginWriteAsync();

        try
        {
            return await function();
        }
        finally
        {
            @lock.EndWrite();
        }
    }

    public static async Task<R> Write<T, R>(this PushLock @lock, Func<T, Task<R>> function, T value)
    {
        await @lock.BeginWriteAsync();
        try
        {
            return await function(value);
        }
        finally
        {
            @lock.EndWrite();
        }
    }

    /// <summary>
    /// Each Begin here acquires one kind of hold on the key's lock and returns the key itself, and
    /// the key's Dispose releases that same kind of hold.
    /// </summary>
    private static class imp
    {
        public class KeyRead : node.Key
        {
            public KeyRead(PushLock @lock) : base(@lock) { }

            public node.Key Begin()
            {
                _Lock.BeginRead();

                return this;
            }

            public node.Key Begin(CancellationToken cancellation)
            {
                _Lock.BeginRead(cancellation);

                return this;
            }

            public override void Dispose()
            {
                _Lock.EndRead();
            }
        }

        /// <summary>
        /// Acquisition is awaited, but Dispose releases synchronously through EndRead, which may
        /// block briefly on the reader-count semaphore.
        /// </summary>
        public class KeyReadAsync : node.Key
        {
            public KeyReadAsync(PushLock @lock) : base(@lock) { }

            public async Task<node.Key> Begin()
            {
                await _Lock.BeginReadAsync();

                return this;
            }

            public async Task<node.Key> Begin(CancellationToken cancellation)
            {
                await _Lock.BeginReadAsync(cancellation);

                return this;
            }

            public override void Dispose()
            {
                _Lock.EndRead();
            }
        }

        public class KeyWrite : node.Key
        {
            public KeyWrite(PushLock @lock) : base(@lock) { }

            public node.Key Begin()
            {
                _Lock.BeginWrite();

                return this;
            }

            public node.Key Begin(CancellationToken cancellation)
            {
                _Lock.BeginWrite(cancellation);

                return this;
            }

            public override void Dispose()
            {
                _Lock.EndWrite();
            }
        }

        public class KeyWriteAsync : node.Key
        {
            public KeyWriteAsync(PushLock @lock) : base(@lock) { }

            public async Task<node.Key> Begin()
            {
                await _Lock.BeginWriteAsync();

                return this;
            }

            public async Task<node.Key> Begin(CancellationToken cancellation)
            {
                await _Lock.BeginWriteAsync(cancellation);

                return this;
            }

            public override void Dispose()
            {
                _Lock.EndWrite();
            }
        }

        /// <summary>
        /// Every call builds a new key, so separate calls give independent holds that are released
        /// separately.
        /// </summary>
        public class Async : node.Async
        {
            public Async(PushLock @lock) : base(@lock) { }

            public override Task<node.Key> Read()
            {
                return new KeyReadAsync(_Lock).Begin();
            }

            public override Task<node.Key> Read(CancellationToken cancellation)
            {
                return new KeyReadAsync(_Lock).Begin(cancellation);
            }

            public override Task<node.Key> Write()
            {
                return new KeyWriteAsync(_Lock).Begin();
            }

            public override Task<node.Key> Write(CancellationToken cancellation)
            {
                return new KeyWriteAsync(_Lock).Begin(cancellation);
            }
        }
    }
}
