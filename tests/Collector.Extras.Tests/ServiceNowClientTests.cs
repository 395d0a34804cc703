using System;
using System.IO;
using System.Threading.Tasks;
using Cyleno.ServiceNow.Client;
using Microsoft.Extensions.DependencyInjection;
using ServiceNowStandIn;
using Xunit;
using MelneRioClient = MelneRio.ServiceNow.Client;

namespace Collector.Extras.Tests;

/// <summary>
/// The ServiceNow client (110) and the integration's COM entry (066) against stubs/ServiceNowStandIn.
/// </summary>
public class ServiceNowClientTests
{
    private const string User = "svc-monitor";
    private const string Password = "Sn0w-pass";

    private static TableApiStandIn NewStandIn()
    {
        var seed = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "servicenow-data.json")).Replace("\"admin\"", $"\"{User}\"");
        return new TableApiStandIn(User, Password, seed);
    }

    /// <summary>
    /// With RestRetriesCount at 0, refusals such as the 403 or the wrong password surface on the
    /// first call rather than after retries.
    /// </summary>
    private static ISNowClient NewClient(string url, string password) =>
        new ServiceCollection()
            .AddServiceNowClient(new SNowClientOptions
            {
                InstanceUrl = url,
                InstanceBasicCredentials = new SNowBasicCredentials { Login = User, Password = new System.Net.NetworkCredential("", password).SecurePassword },
                RestRetriesCount = 0
            })
            .BuildServiceProvider()
            .GetRequiredService<ISNowClient>();

    [Fact]
    public async Task Client_opens_updates_and_resolves_an_incident()
    {
        await using var standIn = NewStandIn();
        var client = NewClient(await standIn.StartAsync(), Password);
        var caller = await client.GetOrCreateUser("Monitor Alarms");

        var opened = await client.CreateIncident(new SNowIncidentInfo
        {
            Subject = "Host esx01: CPU usage", Description = "CPU above 90%", CallerId = caller,
            State = SNowIncidentState.New, Impact = SNowIncidentImpact.Low, Urgency = SNowIncidentUrgency.Medium
        }, new SNowIncidentAdditionalFields { AdditionalFields = new[] { new SNowAlarmsFieldConfig { FieldName = "category", FieldValue = "hardware" } } });
        Assert.StartsWith("INC", opened.IncidentNumber);

        // Only Impact is sent. CallerName still comes back as "Monitor Alarms", which shows that
        // fields left unset keep their stored values.
        var updated = await client.UpdateIncident(new SNowIncidentInfo { IncidentId = opened.IncidentId, Impact = SNowIncidentImpact.High });
        Assert.Equal(SNowIncidentImpact.High, updated.Impact);
        Assert.Equal("Monitor Alarms", updated.CallerName);

        await client.UpdateIncident(new SNowIncidentInfo
        {
            IncidentId = opened.IncidentId, State = SNowIncidentState.Resolved, CloseCode = "Resolved by Caller", CloseNotes = "Alarm resolved"
        });
        var resolved = await client.FindIncident(opened.IncidentId!.Value);
        Assert.Equal(SNowIncidentState.Resolved, resolved.State);
        Assert.Equal("System Administrator", resolved.ResolvedBy);
        Assert.NotNull(resolved.ResolvedAt);
        // The additional field is written onto the incident record under its own field name.
        Assert.Equal("hardware", standIn.Records("incident")[0]["category"]);

        // An id with no record is left out of the result instead of failing the whole lookup.
        var found = await client.FindIncidents(new SNowIncidentId[] { opened.IncidentId.Value, "0123456789abcdef0123456789abcdef" });
        Assert.Single(found);
    }

    [Fact]
    public async Task Resolving_without_close_code_and_a_wrong_password_are_refused()
    {
        await using var standIn = NewStandIn();
        var url = await standIn.StartAsync();
        var client = NewClient(url, Password);
        var opened = await client.CreateIncident(new SNowIncidentInfo { Subject = "Datastore full", State = SNowIncidentState.New });

        // Resolving without a CloseCode is refused with HTTP 403 and a message naming the
        // resolution code.
        var refused = await Assert.ThrowsAsync<SNowInvalidOperationException>(() =>
            client.UpdateIncident(new SNowIncidentInfo { IncidentId = opened.IncidentId, State = SNowIncidentState.Resolved }));
        Assert.Equal(403, refused.HttpCode);
        Assert.Contains("Resolution code", refused.Message);

        // A wrong password fails as an authentication error on the first request.
        var auth = await Assert.ThrowsAsync<SNowAuthenticationException>(() => NewClient(url, "wrong").FindIncidents(null, 1));
        Assert.Equal(SNowErrorTypes.AuthenticationError, auth.ErrorType);
    }

    [Fact]
    public async Task Com_client_tests_the_integration_with_a_resolved_test_incident()
    {
        await using var standIn = NewStandIn();
        var url = await standIn.StartAsync();
        var client = new MelneRioClient.Client();
        var settings = new MelneRioClient.Settings
        {
            Enabled = true, InstanceUrl = url, Username = User, Password = Password,
            Caller = "System Administrator", AssignmentGroup = "Service Desk", CloseCode = "Resolved by Caller"
        };
        client.Init(settings);

        Assert.Equal(MelneRioClient.ResponseState.Success, client.TestConnection().State);
        var result = client.TestIntegration();
        Assert.Equal(MelneRioClient.ResponseState.Success, result.State);
        // TestIntegration leaves exactly one incident in the table.
        var incident = Assert.Single(standIn.Records("incident"));
        Assert.Equal("6", incident["state"]);
        // The incident URL is built from the instance URL without its trailing slash, then the
        // record path, then the new sys_id.
        Assert.Equal(url.TrimEnd('/') + "/now/sow/record/incident/" + incident["sys_id"], result.CreatedIncidentUrl);

        // Changed settings take effect only after Init is called again.
        settings.AssignmentGroup = "No Such Group";
        client.Init(settings);
        Assert.Equal(MelneRioClient.ResponseState.AssignmentGroupNotFound, client.TestConnection().State);
        client.Destroy();
    }
}
