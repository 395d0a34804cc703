/*
 * Keeps all concurrency groups in a dictionary keyed by Guid and loaded from the database on first
 * use. The dictionary also holds a built-in Utility group with grade 4 that lives only in memory.
 * Create, Remove and Deploy change both the dictionary and the ConcurrencyGroup table and raise
 * the added or removed events. Lookups go by id or by name over the loaded dictionary.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using MelneRio.Collector.Common;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Native;

namespace MelneRio.Collector.Flesh;

public class ConcurrencyGroupPool
    : Component<ConcurrencyGroupPool>,
        IConcurrencyGroupPool, IComponentProvision
{
    public event ConcurrencyGroupAddedDelegate? ConcurrencyGroupAdded;

    public event ConcurrencyGroupRemovedDelegate? ConcurrencyGroupRemoved;

    System.Guid
        IDeploymentTarget.Uid
    {
        // The pool has no Uid as a deployment target, so reading it through IDeploymentTarget
        // throws.
        get => throw new NotSupportedException();
    }

    string
        IDeploymentTarget.Name
    {
        get => ComponentName_;
    }

    string
        IComponentProvision.Name
    {
        get => ComponentName_;
    }

    public EDeploymentTarget
        TargetType
    {
        get => EDeploymentTarget.ConcurrencyGroupPool;
    }

    public ConcurrencyGroupPool()
    {
        Groups_ = new(() => Restore());
    }

    public object
        Deploy(object resource, IDeploymentData data)
    {
        // The resource is expected to be an IResource wrapping a ConcurrencyGroupResource; that
        // resource's name and grade define the group, and the IResource Uid becomes its origin.
        var group = (resource as IResource)!
            .Resource as ConcurrencyGroupResource;

        return Create(
            group!.Name, group.ConcurrencyGrade, (resource as IResource)?.Uid);
    }

    /// <summary>
    /// Builds the dictionary from every ConcurrencyGroup row and raises ConcurrencyGroupAdded for
    /// each one. A database failure keeps only the rows read so far. The Utility group is added
    /// afterwards in every case.
    /// </summary>
    private Dictionary<Guid, IConcurrencyGroup> Restore()
    {
        Dictionary<Guid, IConcurrencyGroup> groups = new();

        try
        {
            using Context ctx
                = new(GetCollectorInstance.ConnectionString);

            foreach (var group in ctx.ConcurrencyGroup)
            {
                groups.Add(
                    group.Uid, new ConcurrencyGroup(
                            group.Uid, group.Name,
                            group.Grade, group.Origin));

                ConcurrencyGroupAdded?.Invoke(group.Uid);
            }
        }
        catch(Exception)
        {
        }

        groups.Add(
            UtilityUid_,
            new ConcurrencyGroup(
                        UtilityUid_, UtilityName_, UtilityGrade_,
                        null));

        return groups;
    }

    private void Insert(ConcurrencyGroup group)
    {
        ConcurrencyGroupEntity
            data = new()
            {
            Uid = group.Id,
            Name = group.Name,
            Grade = group.ConcurrencyGrade,
               Origin = group.Origin
        };

        using Microsoft.EntityFrameworkCore.DbContext ctx
            = new Context(
                Right.GetCollectorInstance.ConnectionString);

        ctx
            .Set<ConcurrencyGroupEntity>()
            .Add(data);

        ctx.SaveChanges();
    }

    private void Drop(Guid uid)
    {
        using Context ctx
            = new(Right.GetCollectorInstance.ConnectionString);

        var ce = ctx
            .Set<ConcurrencyGroupEntity>()
            .First(group => group.Uid == uid);

        ctx.Entry(ce).State
            = Microsoft.EntityFrameworkCore.EntityState.Deleted;

        ctx.SaveChanges();
    }

    protected IConcurrencyGroup Create(string name, int grade, Guid? origin)
    {
        // Names must be unique among the loaded groups, but null or empty names skip this check,
        // so several unnamed groups can exist.
        if (!string.IsNullOrEmpty(name)
            && Groups_
                .Value
                .Values
                .Any(group => group.Name == name))
        {
            throw new ArgumentException(
                $"There is a group with the given name: {name}");
        }

        // A fresh Guid serves as the id both in the dictionary and in the inserted row, and the
        // event fires only after the insert.
        Guid guid = Guid.NewGuid();
        ConcurrencyGroup group = new(guid, name, grade, origin);

        Groups_.Value.Add(guid, group);
        Insert(group);

        ConcurrencyGroupAdded?.Invoke(guid);

        return group;
    }

    public System.Collections.IEnumerator
        GetEnumerator()
    {
        return Groups_.Value.Values.GetEnumerator();
    }

    public IConcurrencyGroup
        CreateGroup(string name, int grade)
    {
        return Create(name, grade, null);
    }

    public IConcurrencyGroup
        At(Guid id)
    {
        // An empty id selects the group named "VBR", and First throws InvalidOperationException
        // when there is none. Other ids use the indexer, which throws KeyNotFoundException for an
        // unknown id.
        if(id == Guid.Empty)
        {
            return Groups_
                .Value
                .Values
                .First(group => group.Name == "VBR");
        }

        return Groups_.Value[ id ];
    }

    public IConcurrencyGroup?
        Find(string name)
    {
        return Groups_
            .Value
            .Values
            .Where(group => group.Name == name)
            .FirstOrDefault();
    }

    public void
        Remove(Guid uid)
    {
        // The row is deleted and the event raised only when the id was in the dictionary, and Drop
        // throws if no row matches.
        if(Groups_.Value.Remove(uid))
        {
            Drop(uid);

            ConcurrencyGroupRemoved?.Invoke(uid);
        }
    }

    private Lazy<Dictionary<Guid, IConcurrencyGroup>> Groups_;

    private static readonly string ComponentName_
        = "ConcurrencyGroupPool";

    private static readonly Guid
        UtilityUid_ = new("00000000-0000-0000-0000-000000000001");

    private static readonly string
        UtilityName_ = "Utility";

    private static readonly int
        UtilityGrade_ = 4;
}
