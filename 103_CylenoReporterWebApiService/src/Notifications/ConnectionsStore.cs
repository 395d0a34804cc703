/*
 * Keeps a process-wide, thread-safe registry of Connection objects keyed by their Id, held in
 * static state shared by every caller. Callers add connections, read them all or filter them with
 * a predicate, remove one by Id, or clear the whole registry.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Cyleno.Reporter.Shared.Notifications;

namespace Cyleno.Reporter.WebApiService.Notifications;

public static class ConnectionsStore
{
    private static readonly ConcurrentDictionary<string, Connection> Collection = new();

    public static IEnumerable<Connection> Connections(Func<Connection, bool> predicate)
    {
        // The filter runs lazily, only when the result is enumerated.
        return Collection.Values.Where(predicate);
    }

    public static IEnumerable<Connection> AllConnections()
    {
        return Collection.Values;
    }

    public static IEnumerable<Connection> Connections()
    {
        return Collection.Values;
    }

    public static void AddConnection(Connection connection)
    {
        // TryAdd keeps an existing entry, so a second connection with the same Id is silently
        // ignored.
        Collection.TryAdd(connection.Id, connection);
    }

    public static Connection RemoveConnection(string connectionId)
    {
        // When the Id is absent, connection stays null and null is returned.
        Collection.TryRemove(connectionId, out Connection connection);

        return connection;
    }

    public static void RemoveConnections()
    {
        Collection.Clear();
    }
}
