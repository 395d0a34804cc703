/*
 * Wraps a datastore managed object: the constructor reads info and summary from fetched content,
 * maps the summary's type string onto DsType, collects VMFS extent disk names and counts attached
 * VMs and hosts. The parent datacenter is not taken from the fetched content; it is attached
 * afterwards through SetParentDatacenter, so Datacenter stays null until that call. Capacity, free
 * space and accessibility are copied once at construction and do not follow later changes to the
 * Summary object.
 */
using System;
using System.Collections.Generic;
using _PerfHelperAPI;
using Utilities;
using Evteto.Calderex.Vim;

#nullable disable
namespace Cyleno.Visoap
{
  public class Datastore : MoRef, IDatastore, IMoRef, IVmfsDatastore
  {
    public const string Type = "Datastore";
    protected string m_Name;
    protected string m_Url;
    protected string m_VmfsUuid = string.Empty;
    private DatastoreSummary m_Summary;
    private ManagedObjectReference m_Browser;
    protected string[] m_DiskCanonicalNames;
    internal const string prop_inf = "info";
    internal const string prop_sum = "summary";
    internal const string prop_vm = "vm";
    internal const string prop_host = "host";
    internal const string prop_browser = "browser";
    protected long m_FreeSpace;
    protected long m_Capacity;
    protected DsAccessibleState m_AccessibleState;
    protected DsType m_DatastoreType;
    protected int m_VmCount;
    protected int m_HostCount;
    protected IMoRef m_Datacenter;
    public CApiVersion _version;

    internal Datastore(ObjectContentAccessor i_Content, CApiVersion version)
      : base(i_Content)
    {
      _version = version;
      // Info and summary must be present, since each is dereferenced with no null check. A missing
      // vm or host list counts as zero.
      DatastoreInfo datastoreInfo = i_Content.Find<DatastoreInfo>("info");
      // The name comes from info rather than the base name property, so it is set even when
      // GetVIPropertyNames leaves out the MoRef names.
      this.m_Name = datastoreInfo.name;
      this.m_Url = datastoreInfo.url;
      this.m_Summary = i_Content.Find<DatastoreSummary>("summary");
      this.m_Browser = i_Content.Find<ManagedObjectReference>("browser");
      this.m_FreeSpace = this.m_Summary.freeSpace;
      this.m_Capacity = this.m_Summary.capacity;
      this.m_AccessibleState = !this.m_Summary.accessible ? DsAccessibleState.NotAccessible : DsAccessibleState.Accessible;
      // Comparisons ignore case; nfs and nfs41 both map to Nfs, and any other value, including a
      // null type, falls through to Unknown.
      if (string.Compare(this.m_Summary.type, "vmfs", true) == 0)
        this.m_DatastoreType = DsType.Vmfs;
      else if (string.Compare(this.m_Summary.type, "nfs", true) == 0)
        this.m_DatastoreType = DsType.Nfs;
      else if (string.Compare(this.m_Summary.type, "nfs41", true) == 0)
        this.m_DatastoreType = DsType.Nfs;
      else if (string.Compare(this.m_Summary.type, "nas", true) == 0)
        this.m_DatastoreType = DsType.Nas;
      else if (string.Compare(this.m_Summary.type, "cifs", true) == 0)
        this.m_DatastoreType = DsType.Cifs;
      else if (string.Compare(this.m_Summary.type, "vsan", true) == 0)
        this.m_DatastoreType = DsType.Vsan;
      else if (string.Compare(this.m_Summary.type, "vvol", true) == 0)
      {
        this.m_DatastoreType = DsType.Vvol;
      }
      else
      {
        this.m_DatastoreType = DsType.Unknown;
      }

      // Only VMFS info carries extents; each extent's diskName is copied in extent order, so two
      // extents give a two-entry array.
      if (datastoreInfo is VmfsDatastoreInfo)
      {
        VmfsDatastoreInfo vmfsDatastoreInfo = (VmfsDatastoreInfo) datastoreInfo;
        this.m_DiskCanonicalNames = new string[vmfsDatastoreInfo.vmfs.extent.Length];
        int index = 0;
        foreach (HostScsiDiskPartition extent in vmfsDatastoreInfo.vmfs.extent)
        {
          this.m_DiskCanonicalNames[index] = extent.diskName;
          ++index;
        }

        this.m_VmfsUuid = vmfsDatastoreInfo.vmfs.uuid;
      }
      else
        this.m_DiskCanonicalNames = new string[0];
      Array array = i_Content.Find<Array>("vm");
      this.m_VmCount = array?.Length ?? 0;
      array = i_Content.Find<Array>("host");
      this.m_HostCount = array?.Length ?? 0;
    }

    protected static string[] UniquePropertyNames => new string[5]
    {
      "info",
      "summary",
      "vm",
      "host",
      "browser"
    };

    public static string[] GetVIPropertyNames(CApiVersion version)
    {
      // When version.Is40Compatible() holds, the base MoRef names are merged ahead of the five
      // datastore paths; otherwise only info, summary, vm, host and browser are requested.
      return version.Is40Compatible()
        ? ListHelper.ConcatenateArraysWithDeduplication<string>((IEnumerable<string>) MoRef.UniquePropertyNames,
          (IEnumerable<string>) Datastore.UniquePropertyNames)
        : Datastore.VIPropertyNames;
    }

    /// <summary>
    /// Same contents as UniquePropertyNames, with no MoRef base names.
    /// </summary>
    public static string[] VIPropertyNames => Datastore.UniquePropertyNames;

    public static bool IsThisType(string moRefType) => "Datastore" == moRefType;

    public string Name => this.m_Name;

    public string Url => this.m_Url;

    public DatastoreSummary Summary => this.m_Summary;

    public ManagedObjectReference Browser => this.m_Browser;

    /// <summary>
    /// Returns the stored array itself, not a copy.
    /// </summary>
    public string[] DiskCanonicalNames() => this.m_DiskCanonicalNames;

    public long DatastoreFreeSpace => this.m_FreeSpace;

    public long DatastoreCapacity => this.m_Capacity;

    public DsType DatastoreType => this.m_DatastoreType;

    public DsAccessibleState AccessibleState => this.m_AccessibleState;

    /// <summary>
    /// The only place m_Datacenter is set; the datacenter is kept as an IMoRef.
    /// </summary>
    internal void SetParentDatacenter(Datacenter i_Datacenter) => this.m_Datacenter = (IMoRef) i_Datacenter;

    public IMoRef Datacenter => this.m_Datacenter;

    public int VmCount => this.m_VmCount;

    public int HostCount => this.m_HostCount;

    public string VmfsUuid => this.m_VmfsUuid;
  }
}
