// Stands in for an SSRS report server (ReportService2010 catalog and ReportExecution2005 rendering): items kept in memory, reports rendered as tables of their parameters and of the data rows given to the stand-in.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Xml;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Reporting.WebForms;

namespace SsrsStandIn;

/// <summary>
/// The report server at http://127.0.0.1:PORT/ReportServer: every *.asmx address takes POSTs of
/// {"Method", "Args"} (the stand-in proxies' form of the SOAP calls) and answers {"Result", ...} or, with status
/// 500, {"Code", "Message"} with SSRS's rs* codes. Catalog: folders, reports (RDL) with their data sources,
/// shared data sources. Rendering (HTML, CSV, XML) needs each data set's shared data source to exist, and
/// takes the data set's rows from the data given at start. With a user set, calls must carry it (Basic).
/// </summary>
public sealed class ReportServerStandIn : IAsyncDisposable
{
    private sealed class Item
    {
        public string Type;
        public byte[] Definition;
        public List<JsonObject> DataSources = new();
        public JsonNode DataSourceDefinition;
    }

    private sealed class ServerError(string code, string message) : Exception(message)
    {
        public string Code { get; } = code;
    }

    private readonly string _user;
    private readonly string _password;
    private readonly Dictionary<string, DataTable> _data = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, Item> _items = new(StringComparer.OrdinalIgnoreCase) { ["/"] = new Item { Type = "Folder" } };
    private readonly object _lock = new();
    private WebApplication _app;

    public ReportServerStandIn(string user, string password, string dataJson)
    {
        _user = user;
        _password = password;
        foreach (var (name, rows) in JsonNode.Parse(dataJson)!.AsObject())
        {
            var table = new DataTable(name);
            foreach (var row in rows!.AsArray().Select(r => r!.AsObject()))
            {
                foreach (var column in row.Select(p => p.Key).Where(c => !table.Columns.Contains(c)))
                    table.Columns.Add(column);
                var dataRow = table.NewRow();
                foreach (var (column, value) in row)
                    dataRow[column] = value?.ToString();
                table.Rows.Add(dataRow);
            }
            _data[name] = table;
        }
    }

    /// <summary>The paths of the catalog's items of a type.</summary>
    public string[] Items(string type)
    {
        lock (_lock)
            return _items.Where(i => i.Value.Type == type).Select(i => i.Key).OrderBy(p => p).ToArray();
    }

    /// <summary>Starts listening on 127.0.0.1 (port 0 takes a free port) and returns the server's base URL.</summary>
    public async Task<string> StartAsync(int port = 0)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        _app = builder.Build();
        _app.MapPost("/{**path}", Handle);
        await _app.StartAsync();
        return _app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First() + "/";
    }

    public Task WaitForShutdownAsync() => _app.WaitForShutdownAsync();

    private async Task Handle(HttpContext context) => await (await Answer(context)).ExecuteAsync(context);

    private async Task<IResult> Answer(HttpContext context)
    {
        try
        {
            // Only Basic credentials are checked, so NTLM or Negotiate logons, which a real report
            // server takes, are refused.
            if (_user != null && !Authorized(context.Request.Headers.Authorization))
                throw new ServerError("rsAccessDenied", "The permissions granted to the user are insufficient for performing this operation.");
            var request = JsonNode.Parse(await new System.IO.StreamReader(context.Request.Body).ReadToEndAsync())!.AsObject();
            JsonObject answer;
            lock (_lock)
                answer = Dispatch((string)request["Method"], request["Args"]!.AsObject());
            // Every answer carries the same fixed version and edition, where a real server reports
            // its own.
            answer["ServerInfo"] = new JsonObject { ["ReportServerVersionNumber"] = "15.0.1100.0", ["ReportServerEdition"] = "Developer" };
            return Results.Text(answer.ToJsonString(), "application/json");
        }
        catch (ServerError e)
        {
            return Results.Json(new { e.Code, e.Message }, statusCode: 500);
        }
    }

    private bool Authorized(string header)
    {
        if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            return false;
        var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(':', 2);
        return pair.Length == 2 && string.Equals(pair[0], _user, StringComparison.OrdinalIgnoreCase) && pair[1] == _password;
    }

    private JsonObject Dispatch(string method, JsonObject args)
    {
        string Arg(string name) => (string)args[name];
        switch (method)
        {
            case "GetItemType":
                return Result(_items.TryGetValue(Arg("ItemPath"), out var typed) ? typed.Type : "Unknown");
            case "CreateFolder":
                return Result(Create(Arg("Parent"), Arg("Folder"), false, new Item { Type = "Folder" }));
            case "CreateCatalogItem":
                return CreateReport(Arg("ItemType"), Arg("Name"), Arg("Parent"), (bool)args["Overwrite"], Convert.FromBase64String(Arg("Definition")));
            case "GetItemDefinition":
                return Result(Convert.ToBase64String(Get(Arg("ItemPath"), "Report").Definition));
            case "DeleteItem":
                var path = Get(Arg("ItemPath"), null) == null ? null : Arg("ItemPath");
                foreach (var key in _items.Keys.Where(k => k.Equals(path, StringComparison.OrdinalIgnoreCase) || k.StartsWith(path + "/", StringComparison.OrdinalIgnoreCase)).ToList())
                    _items.Remove(key);
                return new JsonObject();
            case "GetItemDataSources":
                return Result(new JsonArray(Get(Arg("ItemPath"), "Report").DataSources.Select(d => (JsonNode)d.DeepClone()).ToArray()));
            case "SetItemDataSources":
                var report = Get(Arg("ItemPath"), "Report");
                foreach (var source in args["DataSources"]!.AsArray().Select(s => s!.AsObject()))
                {
                    int index = report.DataSources.FindIndex(d => (string)d["Name"] == (string)source["Name"]);
                    if (index < 0)
                        throw new ServerError("rsDataSourceNotFound", $"The data source '{source["Name"]}' cannot be found.");
                    report.DataSources[index] = (JsonObject)source.DeepClone();
                }
                return new JsonObject();
            case "CreateDataSource":
                return Result(Create(Arg("Parent"), Arg("DataSource"), (bool)args["Overwrite"], new Item { Type = "DataSource", DataSourceDefinition = args["Definition"]!.DeepClone() }));
            case "GetDataSourceContents":
                return Result(Get(Arg("DataSource"), "DataSource").DataSourceDefinition.DeepClone());
            case "SetDataSourceContents":
                Get(Arg("DataSource"), "DataSource").DataSourceDefinition = args["Definition"]!.DeepClone();
                return new JsonObject();
            case "TestConnectForDataSourceDefinition":
                var error = TestConnect((string)args["Definition"]?["ConnectString"]);
                return new JsonObject { ["Result"] = error == null, ["ConnectError"] = error };
            case "Render":
                return Render(Arg("Report"), Arg("Format"));
            default:
                throw new ServerError("rsOperationNotSupported", $"The operation '{method}' is not supported by this report server.");
        }
    }

    private static JsonObject Result(JsonNode result) => new() { ["Result"] = result };

    private Item Get(string path, string type)
    {
        if (!_items.TryGetValue(path ?? "", out var item) || type != null && item.Type != type)
            throw new ServerError("rsItemNotFound", $"The item '{path}' cannot be found.");
        return item;
    }

    private JsonObject Create(string parent, string name, bool overwrite, Item item)
    {
        Get(parent, "Folder");
        var path = (parent == "/" ? "" : parent) + "/" + name;
        if (_items.ContainsKey(path) && !overwrite)
            throw new ServerError("rsItemAlreadyExists", $"The item '{path}' already exists.");
        _items[path] = item;
        return new JsonObject { ["Name"] = name, ["Path"] = path, ["TypeName"] = item.Type };
    }

    private JsonObject CreateReport(string type, string name, string parent, bool overwrite, byte[] definition)
    {
        // Only reports can be created; a real server also takes other item types, such as Resource
        // and DataSet.
        if (type != "Report")
            throw new ServerError("rsWrongItemType", $"The item type '{type}' is not supported by this report server.");
        List<KeyValuePair<string, string>> sources;
        try
        {
            sources = RdlTables.DataSources(RdlTables.Parse(Encoding.UTF8.GetString(definition)));
        }
        catch (XmlException e)
        {
            throw new ServerError("rsInvalidReportDefinition", "The definition of this report is not valid: " + e.Message);
        }
        var item = new Item { Type = "Report", Definition = definition };
        var parentPath = parent == "/" ? "" : parent;
        var warnings = new JsonArray();
        foreach (var (source, reference) in sources)
        {
            var absolute = reference == null ? null : reference.StartsWith('/') ? reference : parentPath + "/" + reference;
            item.DataSources.Add(new JsonObject { ["Name"] = source, ["Reference"] = absolute, ["Definition"] = null });
            if (absolute != null && !_items.ContainsKey(absolute))
                warnings.Add(new JsonObject { ["Code"] = "rsDataSourceReferenceNotPublished", ["Severity"] = "Warning", ["ObjectName"] = source, ["ObjectType"] = "DataSource", ["Message"] = $"The report refers to the shared data source '{reference}', which is not published." });
        }
        var created = Create(parent, name, overwrite, item);
        return new JsonObject { ["Result"] = created, ["Warnings"] = warnings };
    }

    private JsonObject Render(string path, string format)
    {
        var rdl = RdlTables.Parse(Encoding.UTF8.GetString(Get(path, "Report").Definition));
        var sources = Get(path, "Report").DataSources;
        var tables = new List<KeyValuePair<string, DataTable>>();
        foreach (var (dataSet, sourceName) in RdlTables.DataSets(rdl))
        {
            var source = sources.FirstOrDefault(s => (string)s["Name"] == sourceName);
            var reference = (string)source?["Reference"];
            if (source == null || reference != null && !(_items.TryGetValue(reference, out var shared) && shared.Type == "DataSource"))
                throw new ServerError("rsInvalidDataSourceReference", $"The data set '{dataSet}' refers to the data source '{sourceName}', which is not valid.");
            tables.Add(new(dataSet, _data.TryGetValue(dataSet, out var rows) ? rows : new DataTable(dataSet)));
        }

        // Only HTML, MHTML, CSV and XML render. MHTML comes back as plain HTML with the html
        // extension. PDF, Word, Excel and image formats fail with rsRenderingExtensionNotFound,
        // which a real server would render.
        var name = path.Substring(path.LastIndexOf('/') + 1);
        (string text, string extension, string mime) = format.ToUpperInvariant() switch
        {
            var html when html.StartsWith("HTML") || html.StartsWith("MHTML") => (RdlTables.Html(name, RdlTables.Parameters(rdl), tables), "html", "text/html"),
            "CSV" => (RdlTables.Csv(tables), "csv", "text/csv"),
            "XML" => (DataSetXml(name, tables), "xml", "text/xml"),
            _ => throw new ServerError("rsRenderingExtensionNotFound", $"The rendering extension '{format}' is not available on this report server.")
        };
        return new JsonObject { ["Result"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(text)), ["Extension"] = extension, ["MimeType"] = mime };
    }

    private static string DataSetXml(string name, IEnumerable<KeyValuePair<string, DataTable>> tables)
    {
        var set = new DataSet(XmlConvert.EncodeLocalName(name));
        foreach (var table in tables)
            set.Tables.Add(table.Value.Copy());
        return set.GetXml();
    }

    /// <summary>Opens a TCP connection to the SQL Server the connection string names (host[\instance][,port]).</summary>
    private static string TestConnect(string connectString)
    {
        // Only a TCP connection to the host is tried. User name, password and credential settings
        // are ignored, so a wrong logon still passes, unlike a real server, which logs on through
        // the data extension.
        var server = (connectString ?? "").Split(';').Select(p => p.Split('=', 2)).Where(p => p.Length == 2)
            .FirstOrDefault(p => p[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase) || p[0].Trim().Equals("Server", StringComparison.OrdinalIgnoreCase))?[1].Trim();
        if (string.IsNullOrEmpty(server))
            return "The connection string names no server.";
        var hostPort = server.Split(',');
        // The instance name is dropped, and without ",port" 1433 is used, so "sql\inst" tries
        // sql:1433. A real SQL client asks the Browser service for a named instance's port.
        var host = hostPort[0].Split('\\')[0];
        try
        {
            using var client = new TcpClient();
            return client.ConnectAsync(host == "." ? "127.0.0.1" : host, hostPort.Length > 1 ? int.Parse(hostPort[1]) : 1433).Wait(2000) ? null : $"A connection to '{server}' timed out.";
        }
        catch (Exception e)
        {
            return $"A connection to '{server}' could not be made: {e.GetBaseException().Message}";
        }
    }

    public async ValueTask DisposeAsync()
    {
        if (_app != null)
            await _app.DisposeAsync();
    }
}
