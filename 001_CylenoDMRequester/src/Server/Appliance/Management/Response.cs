using System.Management;

namespace Cyleno.DM.Requester.Server.Appliance.Management;

/// <summary>
/// Runs the WQL of the request's query (select, references of or associators of) in WMI on the
/// first management target of the request and returns one portion per object found. The scope is
/// opened again from the request, so a response needs nothing from the connection.
/// </summary>
internal class Response : global::Cyleno.DM.Requester.Server.Response
{
    public Response(IRequester requester, Request request) => Result = Enumerate(request).GetAsyncEnumerator();

    internal override IAsyncEnumerator<Block> Result { get; }

    private static async IAsyncEnumerable<Block> Enumerate(Request request)
    {
        await Task.Yield();

        if (!TryGetQuery(request, out var wql, out var table))
        {
            var unsupported = new Issue.Message.Unsupported("Only queries are answered through WMI.");
            yield return unsupported;
            await unsupported.Solution();
            yield break;
        }

        while (true)
        {
            ManagementObjectCollection? rows = null;
            global::Cyleno.DM.Requester.Issue? issue = null;
            try
            {
                var searcher = new MessagePart(request).CreateSearcher(GetDestination(request).CreateScope());
                searcher.Query = new ObjectQuery(wql);
                rows = searcher.Get();
            }
            catch (Exception exception)
            {
                issue = new Issue.Undefined(exception);
            }

            if (issue is not null)
            {
                // Retry runs the query again; any other solution ends the response.
                yield return issue;
                if (await issue.Solution() is Solutions.Retry)
                    continue;
                yield break;
            }

            using (rows)
                foreach (var row in rows!)
                    yield return Portion.Create(new Unit(table, row));
            yield break;
        }
    }

    private static bool TryGetQuery(Request request, out string wql, out string table)
    {
        (wql, table) = (string.Empty, string.Empty);
        if (!request.IsQuery(out var query))
            return false;
        if (query.IsSelect(out var select))
            wql = select.GetSelectQuery(out _, out table) + (query.GetSelectFilter(out var where) ? " where " + where : string.Empty);
        else if (query.IsReferences(out var references))
            (wql, table) = (references.GetReferencesQuery(), references.GetReferencesClass());
        else if (query.IsAssociators(out var associators))
            (wql, table) = (associators.GetAssociatorsQuery(), associators.GetAssociatorsClass());
        return wql.Length != 0;
    }

    /// <summary>
    /// The first target of the request that is a management one.
    /// </summary>
    private static Destination GetDestination(Request request)
    {
        var targets = request[Request.label.Request.Target._Name];
        for (var index = 0; index < targets.Count; index++)
            if (targets[index][0] is { Name: "Management" })
                return new Destination(request, index);
        throw new InvalidOperationException("The request has no management target.");
    }
}
