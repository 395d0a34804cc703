using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MelneRio.Collector;
using MelneRio.NetSec;

// What a native host does with the Vbm collector's COM-visible class (MelneRio.Collector.Vbm.VbmCollector, CLSID
// E5877D21-B875-437E-A135-0EB8DC026373): it creates the object (CoCreateInstance), connects its database storage, hands
// it the certificate policy that trusts the server, starts it, adds the server's host and an account, deploys a task
// and subscribes to the task's collections (compositions), all through the COM interfaces of 051. Here the CLR creates
// the object directly, since there is no COM registration on this machine.
// Usage: VbmComExample <server host:port> <certificate thumbprint> [user] [password] [database file] [task: General|About]
if (args.Length < 2)
{
    Console.Error.WriteLine("usage: VbmComExample <server host:port> <certificate thumbprint> [user] [password] [database file] [General|About]");
    return 2;
}

var server = args[0];
var thumbprint = args[1];
var userName = args.ElementAtOrDefault(2) ?? "vbmadmin";
var password = args.ElementAtOrDefault(3) ?? "Passw0rd!";
var file = args.ElementAtOrDefault(4) ?? Path.Combine(Path.GetTempPath(), "collector-vbm-example.db");
var resource = args.ElementAtOrDefault(5) ?? "General";

var collector = (ICollector)Activator.CreateInstance(typeof(MelneRio.Collector.Vbm.VbmCollector));
collector.CollectorStateChanged += state => Console.WriteLine($"collector state: {state}");

// The database storage: a SQLite file (a SQL Server through the other Connect).
((IDatabaseStorage)collector).Connect(file);

// The server's certificate is trusted by its thumbprint, for its host and port.
var policy = new NetSecPolicy();
var address = new Uri("https://" + server);
policy.AddTrustedSslThumbprint(address.Host, address.Port, NetSecPolicy.HexToBin(thumbprint));
((IProperties)collector)["NetSecPolicy"] = policy;

collector.Start();
var host = collector.HostPool.Create(server);
var user = collector.UserPool.Create(userName, password);
var task = collector.TaskPool.Deploy(resource, host.Id, user.Id, ETaskFeature.Temporary);

// Records reach the host through the compositions of the task's collections; a collection stores what it sends.
var received = new Dictionary<string, List<IRecord>>();
var lastUpdate = DateTime.UtcNow;
foreach (ICollection collection in task)
{
    var composition = collection.CreateComposition(0);
    composition.Updated += (id, set) =>
    {
        lock (received)
        {
            var records = received.TryGetValue(collection.Name, out var list) ? list : received[collection.Name] = new List<IRecord>();
            foreach (ICompositionRecord change in set)
                records.Add((IRecord)change.Value);
            lastUpdate = DateTime.UtcNow;
        }
    };
}

// The task's first pass is taken as over once its collections have sent nothing for five seconds; Stop then ends the
// task (and cancels what is still running).
task.Run(null);
var started = DateTime.UtcNow;
while (DateTime.UtcNow - started < TimeSpan.FromSeconds(120))
{
    Thread.Sleep(500);
    lock (received)
        if (received.Count > 0 && DateTime.UtcNow - lastUpdate > TimeSpan.FromSeconds(5))
            break;
}
collector.Stop();

lock (received)
{
    foreach (var (name, records) in received.OrderBy(r => r.Key))
    {
        Console.WriteLine($"{name}: {records.Count} record(s)");
        foreach (var record in records)
            Console.WriteLine("  " + string.Join(", ", record.Cast<IField>().Take(4).Select(f => $"{f.Name}={f.Value}")));
    }
}

collector.Dispose();
return 0;
