/*
 * Identifies a report resource by a session id and a resource id, with value equality over both.
 * The hash is computed once in the constructor from the two readonly ids. Both public Equals
 * overloads funnel into the private typed comparison.
 */
using System;
using Cyleno.Reporter.CachingService.Repository.Repositories;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

public class ReportResourceCompositeKey : IDynamicResourceKey, IEquatable<IDynamicResourceKey>
{
    private readonly Guid _sessionId;
    private readonly Guid _resourceId;
    private readonly int _hash;

    public ReportResourceCompositeKey(Guid sessionId, Guid resourceId)
    {
        _sessionId = sessionId;
        _resourceId = resourceId;
        _hash = CalculateHashCode(sessionId, resourceId);
    }

    public bool Equals(IDynamicResourceKey other)
    {
        // Any other IDynamicResourceKey implementation casts to null and compares unequal.
        return Equals(other as ReportResourceCompositeKey);
    }

    public override bool Equals(object other)
    {
        return Equals(other as ReportResourceCompositeKey);
    }

    private bool Equals(ReportResourceCompositeKey other)
    {
        if (other == null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        if (_sessionId != other._sessionId)
        {
            return false;
        }

        if (_resourceId != other._resourceId)
        {
            return false;
        }

        return true;
    }

    public override int GetHashCode()
    {
        return _hash;
    }

    public override string ToString()
    {
        return
            $"Hash {_hash}, " +
            $"SessionId {_sessionId}, " +
            $"ResourceId {_resourceId}";
    }

    private static int CalculateHashCode(Guid sessionId, Guid resourceId)
    {
        // HashCode is seeded per process, so the hash, also shown by ToString, is not stable
        // across runs.
        HashCode hashCode = new();
        hashCode.Add(sessionId);
        hashCode.Add(resourceId);
        return hashCode.ToHashCode();
    }
}
