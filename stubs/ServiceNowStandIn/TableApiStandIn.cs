// Stands in for a ServiceNow instance's table API (/api/now/table/...): records kept in memory, Basic authentication.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace ServiceNowStandIn;

/// <summary>
/// The table API of one instance over HTTP on 127.0.0.1: GET of a table (sysparm_query with ^ and ^OR of
/// field=value conditions, sysparm_limit, sysparm_fields with dot-walked reference names such as
/// caller_id.name) and of one record, POST, PUT/PATCH and DELETE of a record. Values are kept and answered as
/// strings, as the instance does. Tables: incident, sys_user, sys_user_group and sys_choice, seeded from a
/// JSON document. Every request must carry Basic authentication with the configured user and password; the
/// sys_user whose user_name is that user is the one that resolves incidents. An incident gets a sys_id, a
/// number (INC0010001...) and state 1 (New) when created; setting state 6 (Resolved) needs close_code and
/// close_notes and sets resolved_at and resolved_by.
/// </summary>
public sealed class TableApiStandIn : IAsyncDisposable
{
    private const int ResolvedState = 6;

    /// <summary>
    /// Reference fields that sysparm_fields may dot-walk, with the table they point into.
    /// </summary>
    private static readonly Dictionary<string, string> References = new()
    {
        ["caller_id"] = "sys_user",
        ["resolved_by"] = "sys_user",
        ["opened_by"] = "sys_user",
        ["assigned_to"] = "sys_user",
        ["assignment_group"] = "sys_user_group"
    };

    private readonly string _user;
    private readonly string _password;
    private readonly Dictionary<string, List<Dictionary<string, string>>> _tables = new();
    private readonly object _lock = new();
    private int _nextIncidentNumber = 10001;
    private WebApplication _app;

    public TableApiStandIn(string user, string password, string seedJson)
    {
        _user = user;
        _password = password;
        foreach (var (table, rows) in JsonNode.Parse(seedJson)!.AsObject())
        {
            _tables[table] = rows!.AsArray()
                .Select(r => r!.AsObject().ToDictionary(p => p.Key, p => p.Value?.ToString() ?? ""))
                .ToList();
        }
    }

    /// <summary>
    /// Starts listening on 127.0.0.1 (port 0 takes a free port) and returns the instance URL.
    /// </summary>
    public async Task<string> StartAsync(int port = 0)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        _app = builder.Build();
        _app.MapMethods("/api/now/table/{table}", new[] { "GET", "POST" }, (HttpContext c, string table) => Handle(c, table, null));
        _app.MapMethods("/api/now/table/{table}/{sysId}", new[] { "GET", "PUT", "PATCH", "DELETE" }, (HttpContext c, string table, string sysId) => Handle(c, table, sysId));
        await _app.StartAsync();
        return _app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
    }

    /// <summary>
    /// Completes when the program is asked to stop (Ctrl+C, SIGTERM).
    /// </summary>
    public Task WaitForShutdownAsync() => _app.WaitForShutdownAsync();

    /// <summary>
    /// A copy of the stored records of a table, for checks from outside.
    /// </summary>
    public IReadOnlyList<IReadOnlyDictionary<string, string>> Records(string table)
    {
        lock (_lock)
            return _tables.TryGetValue(table, out var rows) ? rows.Select(r => (IReadOnlyDictionary<string, string>)new Dictionary<string, string>(r)).ToList() : new();
    }

    private async Task<IResult> Handle(HttpContext context, string table, string sysId)
    {
        var request = context.Request;
        if (!IsAuthenticated(request.Headers.Authorization.ToString()))
            return Error(HttpStatusCode.Unauthorized, "User Not Authenticated", "Required to provide Auth information");

        JsonObject body = null;
        if (request.Method is "POST" or "PUT" or "PATCH")
        {
            try
            {
                body = (await JsonNode.ParseAsync(request.Body))?.AsObject();
            }
            catch (JsonException ex)
            {
                return Error(HttpStatusCode.BadRequest, "Exception while reading request", ex.Message);
            }
        }

        lock (_lock)
        {
            if (!_tables.TryGetValue(table, out var rows))
                return Error(HttpStatusCode.BadRequest, $"Invalid table {table}", null);

            var fields = request.Query["sysparm_fields"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (sysId == null && request.Method == "GET")
            {
                var found = rows.Where(Matches(request.Query["sysparm_query"].ToString())).ToList();
                context.Response.Headers["X-Total-Count"] = found.Count.ToString();
                if (int.TryParse(request.Query["sysparm_limit"], out var limit) && limit > 0)
                    found = found.Take(limit).ToList();
                return Result(HttpStatusCode.OK, new JsonArray(found.Select(r => (JsonNode)Project(r, fields)).ToArray()));
            }

            if (request.Method == "POST")
            {
                var record = new Dictionary<string, string> { ["sys_id"] = Guid.NewGuid().ToString("N"), ["sys_created_on"] = Now() };
                if (table == "incident")
                {
                    record["number"] = $"INC{_nextIncidentNumber++:D7}";
                    record["state"] = "1";
                }

                if (Apply(table, record, body) is { } refused)
                    return refused;
                if (table == "sys_user" && string.IsNullOrEmpty(record.GetValueOrDefault("name")))
                    record["name"] = $"{record.GetValueOrDefault("first_name")} {record.GetValueOrDefault("last_name")}".Trim();
                rows.Add(record);
                return Result(HttpStatusCode.Created, Project(record, fields));
            }

            var existing = rows.FirstOrDefault(r => r.GetValueOrDefault("sys_id") == sysId);
            if (existing == null)
                return Error(HttpStatusCode.NotFound, "No Record found", "Record doesn't exist or ACL restricts the record retrieval");

            switch (request.Method)
            {
                case "GET":
                    return Result(HttpStatusCode.OK, Project(existing, fields));
                case "DELETE":
                    rows.Remove(existing);
                    return Results.StatusCode((int)HttpStatusCode.NoContent);
                default:
                    var updated = new Dictionary<string, string>(existing);
                    if (Apply(table, updated, body) is { } refused)
                        return refused;
                    rows[rows.IndexOf(existing)] = updated;
                    return Result(HttpStatusCode.OK, Project(updated, fields));
            }
        }
    }

    private bool IsAuthenticated(string header)
    {
        if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            return false;
        try
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())) == $"{_user}:{_password}";
        }
        catch (FormatException)
        {
            return false;
        }
    }

    /// <summary>
    /// Writes the body's fields into the record (a JSON null clears a field; sys_id and number are kept) and
    /// applies the incident's resolve rules. Returns the error answer when the change is refused.
    /// </summary>
    private IResult Apply(string table, Dictionary<string, string> record, JsonObject body)
    {
        var wasResolved = record.GetValueOrDefault("state") == ResolvedState.ToString();
        foreach (var (field, value) in body ?? new JsonObject())
        {
            if (field is "sys_id" or "number")
                continue;
            record[field] = value is JsonValue v && v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : value?.ToString() ?? "";
        }

        if (table != "incident" || wasResolved || record.GetValueOrDefault("state") != ResolvedState.ToString())
            return null;

        var missing = new[] { ("close_code", "Resolution code"), ("close_notes", "Resolution notes") }
            .Where(f => string.IsNullOrEmpty(record.GetValueOrDefault(f.Item1))).Select(f => f.Item2).ToList();
        if (missing.Count > 0)
            return Error(HttpStatusCode.Forbidden, "Operation Failed", "Data Policy Exception: \n\tThe following fields are mandatory: " + string.Join(", ", missing));

        if (string.IsNullOrEmpty(record.GetValueOrDefault("resolved_at")))
            record["resolved_at"] = Now();
        if (string.IsNullOrEmpty(record.GetValueOrDefault("resolved_by")))
            record["resolved_by"] = _tables["sys_user"].FirstOrDefault(u => u.GetValueOrDefault("user_name") == _user)?.GetValueOrDefault("sys_id") ?? "";
        return null;
    }

    /// <summary>
    /// An encoded query: conditions joined by ^ (and) and ^OR (or with the condition before); ^^ is a literal
    /// caret. Each condition is field=value; an empty query matches every record.
    /// </summary>
    private static Func<Dictionary<string, string>, bool> Matches(string query)
    {
        var groups = new List<List<(string Field, string Value)>>();
        foreach (var part in query.Replace("^^", "\u0001").Split('^', StringSplitOptions.RemoveEmptyEntries))
        {
            bool or = part.StartsWith("OR", StringComparison.Ordinal) && groups.Count > 0;
            var condition = (or ? part.Substring(2) : part).Replace('\u0001', '^');
            int eq = condition.IndexOf('=');
            var parsed = eq < 0 ? (condition, "") : (condition.Substring(0, eq), condition.Substring(eq + 1));
            if (or)
                groups[^1].Add(parsed);
            else
                groups.Add(new() { parsed });
        }

        return record => groups.All(g => g.Any(c => record.GetValueOrDefault(c.Field, "") == c.Value));
    }

    /// <summary>
    /// The record as the API answers it: the requested fields only (all when none are named), a dot-walked
    /// name read from the referenced record.
    /// </summary>
    private JsonObject Project(Dictionary<string, string> record, string[] fields)
    {
        var ret = new JsonObject();
        foreach (var field in fields.Length > 0 ? fields : record.Keys.ToArray())
        {
            int dot = field.IndexOf('.');
            if (dot < 0)
            {
                ret[field] = record.GetValueOrDefault(field, "");
                continue;
            }

            var reference = record.GetValueOrDefault(field.Substring(0, dot), "");
            var target = References.TryGetValue(field.Substring(0, dot), out var refTable)
                ? _tables[refTable].FirstOrDefault(r => r.GetValueOrDefault("sys_id") == reference)
                : null;
            ret[field] = target?.GetValueOrDefault(field.Substring(dot + 1), "") ?? "";
        }

        return ret;
    }

    private static string Now() => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

    private static IResult Result(HttpStatusCode status, JsonNode result) =>
        Results.Text(new JsonObject { ["result"] = result }.ToJsonString(), "application/json", Encoding.UTF8, (int)status);

    private static IResult Error(HttpStatusCode status, string message, string detail) =>
        Results.Text(new JsonObject { ["error"] = new JsonObject { ["message"] = message, ["detail"] = detail }, ["status"] = "failure" }.ToJsonString(),
            "application/json", Encoding.UTF8, (int)status);

    public async ValueTask DisposeAsync()
    {
        if (_app != null)
            await _app.DisposeAsync();
    }
}
