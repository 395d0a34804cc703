using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Collector;
using MelneRio.NetSec;

// What the native collector host does with the EvteTo collector's COM-visible class (Collector.EvteTo.Impl.Collector,
// CLSID 158DA2E4-E90C-43CB-8941-1357B93DFE7D): it creates the object (CoCreateInstance), trusts the vCenter's
// certificate through the collector's network security policy, starts it, adds the vCenter's host and user, deploys a
// task for them (which logs in), deploys and runs the task's inventory collection and then its event collection, and
// reads the immutable records of their composition sets (the COM events), all through the COM interfaces of 051. Here
// the CLR creates the object directly, since there is no COM registration on this machine.
// Usage: EvteToComExample <vcenter host:port> <certificate file> [user] [password]
var address = args.ElementAtOrDefault(0) ?? "127.0.0.1:8443";
var certificate = X509Certificate2.CreateFromPem(System.IO.File.ReadAllText(args.ElementAtOrDefault(1) ?? "/tmp/vc.pem"));
var user = args.ElementAtOrDefault(2) ?? "administrator@vsphere.local";
var password = args.ElementAtOrDefault(3) ?? "Stand-in-1";

var collector = (ICollector)Activator.CreateInstance(typeof(Collector.EvteTo.Impl.Collector));
var hostName = address.Split(':')[0];
var port = address.Contains(':') ? int.Parse(address.Split(':')[1]) : 443;
((NetSecPolicy)((IProperties)collector)["net_sec_policy"]).AddTrustedSslThumbprint(hostName, port, certificate.GetCertHash());
collector.Start();

var host = collector.HostPool.Create(address);
var vcUser = collector.UserPool.Create(user, password);
var task = collector.TaskPool.Deploy("vcenter", host.Id, vcUser.Id, ETaskFeature.None);
var about = (IRecord)((IProperties)task)["connection.about"];
Console.WriteLine($"connected: {about.Field("FullName")} ({about.Field("HostType")})");

var sets = new BlockingCollection<(string, ICompositionSet)>();
ICollection Run(string resource, params (string Name, object Value)[] properties)
{
    var collection = task.Deploy(resource);
    foreach (var property in properties)
        ((IProperties)collection)[property.Name] = property.Value;
    ((IComposition)collection).Updated += (id, set) => { if (set != null) sets.Add((resource, set)); };
    collection.Run();
    return collection;
}

void Print(string resource, ICompositionSet set)
{
    foreach (ICompositionRecord change in set)
    {
        var record = (IRecord)change.Value;
        var key = record.Key == null ? "" : string.Join("/", record.Key.Cast<IField>().Select(f => f.Value)) + " ";
        var fields = record.Cast<IField>().Where(f => f.Value is string or int or long).Take(4).Select(f => $"{f.Name}={f.Value}");
        Console.WriteLine($"{resource}: {change.Kind} {key}{string.Join(" ", fields)}");
    }
}

// The inventory first: the provider reads events against the entities it has loaded.
void PrintFirst(string resource)
{
    while (sets.TryTake(out var update, TimeSpan.FromSeconds(60)))
        if (update.Item1 == resource)
        {
            Print(resource, update.Item2);
            return;
        }
}
var topology = Run("topology_nonincremental", ("update_interval_ms", 60000));
PrintFirst("topology_nonincremental");
// The event collection reads from a start time (its history window widened to reach it) in one window.
var events = Run("events_nonincremental", ("eventConfig.StartTime", new DateTime(2025, 11, 1)), ("eventConfig.HistoryIntervalSec", int.MaxValue),
    ("eventConfig.MaxQueryIntervalSec", int.MaxValue));
PrintFirst("events_nonincremental");

collector.Stop();
collector.Dispose();
