using System;
using System.IO;
using MelneRio.Collector;

// What a native host does with the collector engine's COM-visible class (MelneRio.Collector.Collector, CLSID
// 0450FAC3-675E-4166-B215-FF802FCAE9D9): it creates the object (CoCreateInstance) and talks to it only through the
// COM interfaces of 051 (ICollector, IDatabaseStorage, IProperties, IConcurrencyGroupPool). Here the CLR creates the
// object directly, since there is no COM registration on this machine.
var file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "collector-example.db");

var collector = (ICollector)Activator.CreateInstance(typeof(MelneRio.Collector.Collector));
collector.CollectorStateChanged += state => Console.WriteLine($"collector state: {state}");

// The database storage: a SQLite file, brought to the latest migration.
var storage = (IDatabaseStorage)collector;
storage.Connect(file);
Console.WriteLine($"storage: {storage.State()} ({file})");

var properties = (IProperties)collector;
properties["collector:storage:concurrency"] = 2;

collector.Start();

// The concurrency groups the host's tasks run in: kept in the database.
var groups = collector.ConcurrencyGroupPool;
var group = groups.Find("Example") ?? groups.CreateGroup("Example", 2);
foreach (IConcurrencyGroup item in groups)
    Console.WriteLine($"concurrency group {item.Name}: grade {item.ConcurrencyGrade} ({item.Id})");

collector.Stop();
collector.Dispose();
Console.WriteLine($"storage: {storage.State()}");
