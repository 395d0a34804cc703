/*
 * Flattens a response row into a dictionary from scope name to field value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC;
using MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

namespace MelneRio.Collector.Foundation.Apus;

public static class ResponseExtension
{
    public static Dictionary<String, Object?> Stock(this Response.Row row)
    {
        // Fields whose column scope is not an INamedScope are skipped, and a field whose Value is
        // null maps to null. Two fields whose columns share a scope name make ToDictionary throw
        // ArgumentException.
        return row.Fields
            .Where(field => field.Column.Scope is Response.INamedScope)
            .Select(field => new
            {
                Name = ((Response.INamedScope)field.Column.Scope).Name,
                Value = field.Value?.Get()
            })
            .ToDictionary(
                pair => pair.Name,
                pair => pair.Value
            );
    }
}
