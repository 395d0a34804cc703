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
// Usage: ExtPlatformComExample [backup server] [platform id] [platform name] [task resource: About, ApiInfo, ...]
var server = args.ElementAtOrDefault(0) ?? "vbr01.lab.local";
var platformId = args.ElementAtOrDefault(1) ?? "8a4c7d3e-1f5b-4e2a-9c6d-0b1e2f3a4b5c";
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
            Console.WriteLine($"{collection.Name}: {change.Kind} {change.Value}");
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
