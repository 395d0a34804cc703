using System;
using System.Linq;
using MelneRio.DataProvider.Api;

// What a native collector host does with the Hyper-V provider's COM-visible class (MelneRio.DataProvider.HyperV.Service,
// CLSID B44D73BD-66ED-468D-AE4C-EE5C98751F15): it creates the object (CoCreateInstance), names the kind of target,
// logs in, sets the inventory options, loads the inventory, asks for the real-time counters of the inventory and for the events since a time,
// and logs out, all through the COM interfaces of 059. Here the CLR creates the object directly, since there is no
// COM registration on this machine; the cluster, its hosts and the file server are those of the data files beside
// the program (wmi-repository.json, rpm-counters.json, winevent-repository.json).
// Usage: HyperVComExample [cluster] [user] [password] [counter...]
var target = args.ElementAtOrDefault(0) ?? "hvclu01.lab.test";
var user = args.ElementAtOrDefault(1) ?? @"LAB\monitor";
var password = args.ElementAtOrDefault(2) ?? "Standin-1";
var counters = args.Length > 3 ? args.Skip(3).ToArray() : new[]
{
    "hypervisorLogicalProcessor.totalRunTime.average", "dynamicMemoryVM.physicalMemory.average",
    "virtualStorageDevice.readBytesPerSec.average",
};

var service = (IHyperVService)Activator.CreateInstance(typeof(MelneRio.DataProvider.HyperV.Service));
service.HostType = HostTypes.HyperV_Cluster;
service.Login(target, user, password);
try
{
    // The collector host's options for the inventory (refresh VHD data at most hourly, look for highly available shares).
    var entityManager = (MelneRio.DataProvider.Api.EntityInterfaces.IEntityManagerHyperV)service.EntityManager;
    entityManager.VhdMinUpdateInterval = 3600;
    entityManager.IsUpdateVhdPeriodically = true;
    entityManager.IsCheckShareHa = true;
    // Two collection cycles (the host's interval shortened): the VM disks, and with them the datastores and shares, are
    // read in the background during the first one and reported from the second.
    service.EntityManager.LoadEntities(IntPtr.Zero);
    System.Threading.Thread.Sleep(2000);
    foreach (IMoRef entity in service.EntityManager.LoadEntities(IntPtr.Zero).OrderBy(e => e.Type).ThenBy(e => e.Value))
        Console.WriteLine($"inventory: {entity.Type} {entity.Value} {entity.GetType().GetProperty("Name")?.GetValue(entity)}");

    var specs = counters.Select(c => (IPerfCounterQuerySpec)new PerfCounterQuerySpec { CounterId = c }).ToArray();
    var perf = service.PerfManager.CreateRealtimeEnumByTime(Array.Empty<IPerfQuerySpecByTime>(), specs, 20, null);
    foreach (var metric in perf.LoadNext())
        foreach (PerfMetricIntSeries series in (object[])metric.Series)
            Console.WriteLine($"performance: {metric.Entity.Type} {metric.Entity.Value} {series.Counter} [{series.Instance}] = {series.Values[0]}");
    foreach (var error in perf.GetHostErrors().Where(e => e.Status != 0))
        Console.WriteLine($"performance error: {error.MoRef.Type} {error.MoRef.Value}: {error.Message}");

    var events = service.EventManager.CreateEnumForAllByTime(DateTime.UtcNow.AddYears(-5), DateTime.UtcNow, null, null, null, Array.Empty<IMoRef>(), 100, null, string.Empty);
    while (events.MoveNext())
        Console.WriteLine($"event: {events.Current.CreatedTime:u} {events.Current.Entity.Type} {events.Current.Entity.Value} {events.Current.Category} {events.Current.Type}: {events.Current.Message}");
}
finally
{
    service.Logout();
}
