/*
 * Creates Log instances under string ids and hands them out again, exposing one fixed descriptor
 * that equals every other log manager's.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.Collector.Foundation.Apus.Local.Log;

using MelneRio.Collector.Foundation.Apus.Instance;


internal class LogManager : Instance
{
    private readonly Dictionary<string, Log> _logs = [];

    public LogManager( Guid origin, ulong id )
    {
        Origin = origin;
        Id = id;
    }

    public LogConfig Config { get; set; } = null!;

    public Log Create( string id, LogConfig config )
    {
        var log = new Log( config );

        // A duplicate id makes Add throw ArgumentException, and the new Log is not stored.
        _logs.Add( id, log );

        return log;
    }

    public Log Get( string id )
    {
        // An unknown id throws KeyNotFoundException.
        return _logs[id];
    }

    public override ulong Id { get; }

    public override Guid Origin { get; }

    /// <summary>
    /// There is one log manager for a collector, so every log manager's descriptor is equal to another's.
    /// </summary>
    public override Descriptor Descriptor { get; } = new LogDescriptor();

    public override Task<Descriptor> CreateDescriptor() => CreateDescriptor(CancellationToken.None);

    /// <summary>
    /// Returns the shared descriptor as an already completed task.
    /// </summary>
    public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation) => Task.FromResult(Descriptor);

    private sealed class LogDescriptor : Descriptor
    {
        /// <summary>
        /// Every LogDescriptor equals every other and shares the type's hash code.
        /// </summary>
        public override bool Equals(object @object) => @object is LogDescriptor;

        public override int GetHashCode() => typeof(LogDescriptor).GetHashCode();
    }
}
