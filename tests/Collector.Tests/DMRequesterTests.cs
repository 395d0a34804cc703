/*
 * Runs the requester end to end against an in-process data server seeded from an inline JSON
 * store, checking filtering, field selection, refused credentials, an unreachable server, a
 * failing recall, the request tree written by private setters, and the offset of a WMI date. Run
 * builds a class query, posts it, and routes every issue through one handler that accepts only the
 * server's own certificate by thumbprint and aborts everything else, then returns the units and
 * issues for assertions. Each test starts its own server and requester.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using BackupServerStandIn;
using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Issues.Target;
using Xunit;
using Authorization = Cyleno.DM.Requester.Authorization.Authorization;
using Message = Cyleno.DM.Requester.Message.Message;
using Target = Cyleno.DM.Requester.Target.Target;

namespace Collector.Tests;

/// <summary>
/// 001 (Cyleno.DM.Requester): a local requester opens a gRPC channel to a remote backup server's
/// data service (the stand-in in stubs/BackupServerStandIn, started in-process on a free loopback
/// port) and runs a query; the identity token and the certificate trust go through the requester's
/// own code.
/// </summary>
public class DMRequesterTests
{
    /// <summary>
    /// Three jobs with differing schedule flags and usn values let where clauses pick a known
    /// subset; the single account is what the credential test compares against.
    /// </summary>
    private const string Data = """
        {
          "SbJob": [
            { "key": { "instanceUid": "job-1" }, "name": "Daily", "scheduleEnabled": true, "usn": "1001" },
            { "key": { "instanceUid": "job-2" }, "name": "Weekly", "scheduleEnabled": false, "usn": "1010" },
            { "key": { "instanceUid": "job-3" }, "name": "Replica Check", "scheduleEnabled": true, "usn": "1020" }
          ],
          "Accounts": [ { "name": "backupadmin", "password": "right" } ]
        }
        """;

    /// <summary>
    /// The server reports its port as int; the data-service builder takes a uint.
    /// </summary>
    private static Target DataService(int port, Authorization authorization) =>
        Target.Factory.Address("127.0.0.1").Cyleno().DataIntegrationService((uint)port).BackupServer()
            .Authorization(authorization).Create();

    /// <summary>
    /// Posts the query and collects the units; the server's certificate is accepted when it is the
    /// stand-in's one (by thumbprint), every other issue aborts the request.
    /// </summary>
    private static async Task<(List<Unit> Units, List<Issue> Issues)> Run(Target target, string where, X509Certificate2 trusted, params string[] select)
    {
        var issues = new List<Issue>();
        await using var requester = await Requester.Create();
        // With no names the query selects all fields, otherwise only the named ones.
        var query = select.Length == 0 ? Message.Factory.Class("SbJob").Select() : Message.Factory.Class("SbJob").Select(select);
        // A null where builds the query without a filter, as the failure tests use it.
        var request = Request.Factory.Target(target).Message(where is null ? query.Create() : query.Where(where).Create()).Create();
        var response = (await requester.Post(request)).Handle(async issue =>
        {
            issues.Add(issue);
            // When trusted is null the comparison is against null, so no certificate is accepted
            // and the issue aborts the request.
            if (issue is UntrustedCertificate certificate && new X509Certificate2(certificate.Certificate).Thumbprint == trusted?.Thumbprint)
                await certificate.Accept();
            else
                await issue.Resolve(Solution.Abort());
        });

        var units = new List<Unit>();
        // An aborted request yields no units here, which the failure test expects.
        await foreach (var unit in response.Enumerate())
            units.Add(unit);
        return (units, issues);
    }

    [Fact]
    public async Task QueryOverTheDataServiceReturnsTheFilteredObjects()
    {
        await using var server = await StandInServer.StartAsync(DataStore.Parse(Data));

        // Both conditions must hold: job-1 fails on usn (1001 is not above 1005) and job-2 has
        // scheduling off, leaving job-3.
        var (units, issues) = await Run(DataService(server.Port, Authorization.Factory.AsMelneRio().User().Current().Create()),
            "ScheduleEnabled = true and Usn > 1005", server.Certificate);

        var unit = Assert.Single(units);
        Assert.Equal("job-3", unit["InstanceUid"].Get<string>());
        Assert.Equal("Replica Check", unit["Name"].Get<string>());
        // The only issue raised is the untrusted certificate, which the handler accepted.
        Assert.IsAssignableFrom<UntrustedCertificate>(Assert.Single(issues));
    }

    [Fact]
    public async Task ASelectListKeepsTheNamedFieldsOnly()
    {
        await using var server = await StandInServer.StartAsync(DataStore.Parse(Data));

        // Only usn filters here, so job-2 and job-3 pass; the select names are lower case while
        // the units are read by capitalised names.
        var (units, _) = await Run(DataService(server.Port, Authorization.Factory.AsMelneRio().User().Current().Create()),
            "Usn > 1005", server.Certificate, "name", "usn");

        // Order sorts the names so the assertion does not depend on the order of rows from the
        // server.
        Assert.Equal(["Replica Check", "Weekly"], units.Select(unit => unit["Name"].Get<string>()).Order());
        // ScheduleEnabled was not selected, so no unit may carry it.
        Assert.All(units, unit => Assert.False(unit.Contains("ScheduleEnabled")));
    }

    [Fact]
    public async Task RefusedCredentialsOrAStoppedServerEndTheRequestWithAnIssue()
    {
        // Not declared with await using, because the server is disposed midway to produce the
        // unreachable case.
        var server = await StandInServer.StartAsync(DataStore.Parse(Data));
        var credentials = Authorization.Factory.AsMelneRio().User().Credentials("backupadmin", "wrong").Create();

        // The password differs from the stored one, so the request must end with a Denied issue.
        var refused = await Run(DataService(server.Port, credentials), null, server.Certificate);
        var port = server.Port;
        await server.DisposeAsync();
        // Nothing listens on the old port after disposal; trusted is null since no certificate can
        // arrive.
        var unreachable = await Run(DataService(port, Authorization.Factory.AsMelneRio().User().Current().Create()), null, null);

        Assert.Empty(refused.Units);
        Assert.Contains(refused.Issues, issue => issue is Denied);
        Assert.Empty(unreachable.Units);
        // Unavailable must be the first issue raised; later ones are not checked.
        Assert.IsAssignableFrom<Unavailable>(unreachable.Issues.First());
    }

    [Fact]
    public async Task ARecallWithATokenOnARemoteRequesterEndsInARequesterException()
    {
        await using var requester = await Requester.Create("remote");

        // Recall on the requester created with "remote" must throw RequesterException for the
        // empty identity.
        await Assert.ThrowsAsync<RequesterException>(() => requester.Recall(Response.Identity.Empty, CancellationToken.None));
    }

    [Fact]
    public void TheRequestBuilderWritesIntoTheTargetAndMessageSectionsOfItsTree()
    {
        var target = Target.Factory.Address(".").Management().Windows().Default()
            .Authorization(Authorization.Factory.User().Current().Create()).Create();
        var request = Request.Factory.Target(target).Message(Message.Factory.Class("Win32_Process").Select().Create()).Create();
        // Finds a private overload by the runtime types of the given values and invokes it; if no
        // overload matches, GetMethod returns null and Invoke throws NullReferenceException.
        void Set(string name, params object[] values) => request.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, values.Select(value => value.GetType()).ToArray())!.Invoke(request, values);

        // Credentials are written under Target/Management/User, and SetStatic writes its name
        // under Message/Call/Name, as asserted below.
        Set("SetCredentials", "backupadmin", "right");
        Set("SetClass", "Win32_Process");
        Set("SetStatic", "Create");

        Assert.Equal("backupadmin", request["Target"]["Management"]["User"].Get<string>());
        Assert.Equal("Create", request["Message"]["Call"]["Name"].Get<string>());
    }

    [Fact]
    public async Task AWmiDateTimeWestOfUtcKeepsTheSignOfItsOffset()
    {
        // The WMI stand-in's repository (as CollectorFoundationTests sets it) holds a boot time at UTC-5.
        Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", Path.Combine(AppContext.BaseDirectory, "data", "wmi-perf-repository.json"));
        var target = Target.Factory.Address(".").Management().Windows().Default()
            .Authorization(Authorization.Factory.User().Current().Create()).Create();
        await using var requester = await Requester.Create();
        var request = Request.Factory.Target(target).Message(Message.Factory.Class("Win32_OperatingSystem").Select().Create()).Create();
        // Every issue aborts, so any failure leaves no units and makes Single below fail.
        var response = (await requester.Post(request)).Handle(issue => issue.Resolve(Solution.Abort()));

        var units = new List<Unit>();
        await foreach (var unit in response.Enumerate())
            units.Add(unit);

        // LastBootUpTime comes back as a node with Offset and Utc children rather than a flat
        // string.
        var boot = Assert.Single(units)["LastBootUpTime"];
        // -300 minutes is five hours west of UTC; a dropped sign would give +300.
        Assert.Equal(TimeSpan.FromMinutes(-300), boot["Offset"].Get<TimeSpan?>());
        // DateTime equality ignores Kind, so only the ticks of the UTC value must match.
        Assert.Equal(new DateTime(2024, 1, 1, 12, 0, 0), boot["Utc"].Get<DateTime>());
    }
}
