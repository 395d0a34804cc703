/*
 * Partitions performance query specs into groups of hosts, each carrying the virtual machines that
 * run on those hosts. Cluster hosts are placed first and kept together in one group. Standalone
 * hosts then fill the remaining space one at a time. Finally, VMs join their host's group through
 * a lookup keyed by managed object reference.
 */
using System.Collections.Generic;

using MelneRio.DataProvider.Api;

using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

public class PerfEnumBase
{
  public PerfEnumBase()
  {
  }

  protected class HostGroups
  {
    /// <summary>
    /// A cluster larger than this still gets a fresh group of its own, so a group can exceed the
    /// limit. For example, a 20-host cluster lands in a new group of 20.
    /// </summary>
    protected const int MaxGroupSize = 15;

    public class Group
    {
      public readonly List<IPerfQuerySpecByTime> Hosts = [];
      public readonly List<IPerfQuerySpecByTime> VMs = [];
    }

    private readonly List<Group> _groups = [];
    public IReadOnlyList<Group> Groups => _groups;

    protected Dictionary<IMoRef, Group> HostsLookup;

    public HostGroups(IList<IPerfQuerySpecByTime> objects)
    {
      var clusters = GetObjects(objects, "ClusterComputeResource");
      var hosts = GetObjects(objects, "HostSystem");
      var vms = GetObjects(objects, "VirtualMachine");

      // Keys are compared with MoRefEqualityComparer rather than reference equality, so a host
      // reference taken from a VM can match a key stored from another object.
      HostsLookup = new(hosts.Count, MoRefEqualityComparer.Instance);

      // Clusters
      foreach (var cluster in clusters)
      {
        var cHosts = GetClusterHosts(objects, cluster);

        if (cHosts.Count == 0)
          continue;

        var group = FindGroup(cHosts.Count);
        foreach (var host in cHosts)
          AddHostToGroup(group, host);
      }

      // Standalone hosts
      foreach (var host in hosts)
      {
        // Hosts already placed through their cluster are skipped, so no host ends up in two
        // groups.
        if (HostsLookup.ContainsKey(host.Entity))
          continue; // It's cluster host

        var group = FindGroup(1);
        AddHostToGroup(group, host);
      }

      // Virtual Machines
      foreach (var vm in vms)
      {
        var hostRef = ((VirtualMachine)vm.Entity).HostSystem;

        if (hostRef is null)
          continue;

        // VMs whose host is not among the query specs are dropped.
        if (HostsLookup.TryGetValue(hostRef, out Group group))
          group.VMs.Add(vm);
      }
    }

    private Group FindGroup(int count)
    {
      // First fit: with groups holding 12 and 5 hosts, a 4-host cluster skips the first
      // (12+4=16>15) and joins the second.
      foreach (var group in _groups)
        if (group.Hosts.Count + count <= MaxGroupSize)
          return group;

      var nGroup = new Group();
      _groups.Add(nGroup);
      return nGroup;
    }

    private static List<IPerfQuerySpecByTime> GetObjects(IList<IPerfQuerySpecByTime> objects, string type)
    {
      List<IPerfQuerySpecByTime> result = [];

      foreach (var obj in objects)
        if (obj.Entity.Type == type)
          result.Add(obj);

      return result;
    }

    private static List<IPerfQuerySpecByTime> GetClusterHosts(IList<IPerfQuerySpecByTime> objects, IPerfQuerySpecByTime cluster)
    {
      List<IPerfQuerySpecByTime> result = [];

      foreach (var obj in objects)
        if (obj.Entity.Type == "HostSystem"
          && MoRefEqualityComparer.Instance.Equals(((HostSystem)obj.Entity).Parent, cluster.Entity)
          )
          result.Add(obj);

      return result;
    }

    private void AddHostToGroup(Group group, IPerfQuerySpecByTime host)
    {
      group.Hosts.Add(host);
      HostsLookup[host.Entity] = group;
    }
  }
}
