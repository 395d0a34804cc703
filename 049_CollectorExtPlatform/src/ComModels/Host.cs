/*
 * Immutable host identity made of an id and a name, built from a DbHost row or from given values;
 * locality is checked against the name on each read.
 */
using System;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Utils;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class Host : IHost
{
    public static Host Empty => new Host(Guid.Empty, string.Empty);

    public Host(DbHost dbHost)
    {
        Id = dbHost.HostId;
        Name = dbHost.Name;
    }
            
    public Host(Guid id, string name)
    {
        Id = id;
        Name = name;
    }

    public Guid Id { get; }

    public string Name { get; }
    /// <summary>
    /// Setting the name through IHost throws.
    /// </summary>
    string IHost.Name { get => Name; set => throw new NotSupportedException(); }

    public bool isLocal => LocalhostCheck.IsLocal(Name);
}
