/*
 * Immutable record carrying a connection test state, optional message, and optional exception,
 * defaulting null.
 */
using System;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.Common.Models.DbConnection
{
    public record TestDbConnectionResultDto(TestDbConnectionStateDto State, string? Message, Exception? Exception = null);
}
