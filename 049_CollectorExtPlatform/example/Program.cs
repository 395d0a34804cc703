using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MelneRio.Collector;

// What a native host does with the extended platform collector's COM-visible class (Collector.ExtPlatform.
// CollectorExtPlatform, CLSID 61317210-F7E9-4B56-B7AA-A354457503D4): it creates the object (CoCreateInstance), sets its
// properties, starts it, adds the backup server's host and the current user, deploys a task of an extended platform
// and receives the task's collection changes (the COM events), all through the COM interfaces of 051. Here the CLR
// creates the object directly, since there is no COM registration on this machine; an empty ConnectionString keeps
// the collector's store in memory (a SQL Server is used through IDatabaseStorage.Connect otherwise).
// The tasks ask the backup server's data service on the server's name at its fixed port (443); the collector gives
// its connector no security policy, so the server's certificate is accepted.
// Usage: ExtPlatformComExample [backup server] [platform id] [platform name] [task resource: About, ApiInfo, ...]
var server = args.ElementAtOrDefault(0) ?? "localhost";
var platformId = args.ElementAtOrDefault(1) ?? "799a5a3e-ae1e-4eaf-86eb-8a9acc2670e2";
var platformName = args.ElementAtOrDefault(2) ?? "Nutanix AHV";
var resource = args.ElementAtOrDefault(3) ?? "About";

var collector = (ICollector)Activator.CreateInstance(typeof(Collector.ExtPlatform.CollectorExtPlatform));
var properties = (IProperties)collector;
properties["ConnectionString"] = "";
collector.CollectorStateChanged += state => Console.WriteLine($"collector state: {state}");
collector.Start();

var host = collector.HostPool.Create(server);
var user = collector.UserPool.GetOrCreateCurrent();
var task = collector.TaskPool.Deploy(resource, host.Id, user.Id, ETaskFeature.None, new DeploymentData(new()
{
    ["ExternalPlatformId"] = platformId,
    ["ExternalPlatformName"] = platformName,
}));

var received = new ManualResetEventSlim();
foreach (Collector.ExtPlatform.ComModels.ComCollectionBase collection in task)
    collection.RecordsChanged += changes =>
    {
        foreach (var change in changes)
            Console.WriteLine($"{collection.Name}: {change.Kind} " +
                string.Join(", ", ((IRecord)change.Value).Cast<IField>().Select(field => $"{field.Name}={field.Value}")));
        received.Set();
    };
task.Run(null);
received.Wait(TimeSpan.FromSeconds(30));

collector.Stop();
collector.Dispose();

sealed class DeploymentData(Dictionary<string, object> values) : IDeploymentData
{
    public object this[string name] => values.TryGetValue(name, out var value) ? value : null;
    public string[] Keys() => values.Keys.ToArray();
}
