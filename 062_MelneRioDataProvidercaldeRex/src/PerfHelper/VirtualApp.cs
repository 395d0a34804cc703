/*
 * Keeps the client-side state of a virtual app, filled from server property updates.
 * CreatePropertySpec requests exactly the properties named by the constants, and
 * afterObjectUpdated reads those same properties into fields. It turns the summary's state into a
 * power state and the summary's config into CPU and memory allocations. Permissions take two
 * steps: the app's own list is read on update, then Merge combines it with the permissions of
 * parent VM folders. Users exposes the merged result.
 */
using System;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;
using System.Linq;
using VMContext = Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
  public class VirtualApp : ObjectWithContent, IVirtualApp, IParentPermisionsMerger
  {
    internal const string type_name = "VirtualApp";

    internal const string prop_name = "name";
    internal const string prop_parent = "parent";
    internal const string prop_parent_folder = "parentFolder";
    internal const string prop_rt_cpu_usage = "runtime.cpu";
    internal const string prop_rt_mem_usage = "runtime.memory";
    internal const string prop_sum= "summary";
    internal const string prop_permission = "permission";

    internal VirtualApp(ServiceImpl i_Service, ObjectContentAccessor i_Content) : base(i_Service, i_Content)
    {
    }

    internal VirtualApp(ServiceImpl i_Service, VMContext.ObjectUpdate i_Update) : base(i_Service, i_Update)
    {
    }

    /// <summary>
    /// Returns a copy of the merged list as an array, or null while no merged list exists.
    /// </summary>
    public IPermission[] Users => m_MergedPermissions?.ToArray();

    public override void AppendLocalPermissions()
    {
      appendLocalPermissions(ref m_MergedPermissions);
    }

    /// <summary>
    /// The parent references and usage wrappers are replaced only by non-null found values, so a
    /// null keeps the previous value. The summary-derived fields change only when FindProperty
    /// returns true for a non-null summary.
    /// </summary>
    protected override void afterObjectUpdated(bool i_InitialUpdate)
    {
      if (this.FindProperty(prop_name, ref m_Name, i_InitialUpdate))
      {
        if (!String.IsNullOrEmpty(m_Name))
          m_Name = decodeEscapeCharacters(m_Name);
      }

      updatePermissions(prop_permission, ref m_VappPermissions, i_InitialUpdate);

      VMContext.ResourcePoolResourceUsage resUsage;

      VMContext.ManagedObjectReference mortmp = null;
      this.FindProperty(prop_parent, ref mortmp, i_InitialUpdate);
      if (mortmp != null)
        m_Parent = new MoRef(mortmp);

      // Reset so a reference left over from the parent lookup is not taken as the parent folder.
      mortmp = null;
      this.FindProperty(prop_parent_folder, ref mortmp, i_InitialUpdate);
      if (mortmp != null)
        m_ParentFolder = new MoRef(mortmp);

      resUsage = null;
      if (this.FindProperty(prop_rt_cpu_usage, ref resUsage, i_InitialUpdate))
      {
        if (resUsage != null) m_CpuUsage = new ResourceRoolResourceUsage(resUsage);
      }

      // Cleared again so the CPU value is not reused as memory usage.
      resUsage = null;
      if (this.FindProperty(prop_rt_mem_usage, ref resUsage, i_InitialUpdate))
      {
        if (resUsage != null) m_MemoryUsage = new ResourceRoolResourceUsage(resUsage);
      }

      if (this.FindProperty(prop_sum, ref m_Summary, i_InitialUpdate))
      {
        if (m_Summary != null)
        {
          // Example: starting maps to powerOnInProgress. Any state other than the four listed
          // gives unknown.
          switch (m_Summary.vAppState)
          {
            case VMContext.VirtualAppVAppState.started:
              m_PowerState = VaPowerState.poweredOn;
              break;
            case VMContext.VirtualAppVAppState.stopped:
              m_PowerState = VaPowerState.poweredOff;
              break;
            case VMContext.VirtualAppVAppState.starting:
              m_PowerState = VaPowerState.powerOnInProgress;
              break;
            case VMContext.VirtualAppVAppState.stopping:
              m_PowerState = VaPowerState.powerOffInProgress;
              break;
            default:
              m_PowerState = VaPowerState.unknown;
              break;
          }
                    
          // Both allocations are rebuilt from every summary received, replacing earlier ones.
          m_CpuAllocation = new ResourceAllocation(m_Summary.config.cpuAllocation);
          m_MemoryAllocation = new ResourceAllocation(m_Summary.config.memoryAllocation);                
        }
      }
    }

    void IParentPermisionsMerger.Merge(EntityManager i_EntityManager)
    {
      // Only parent folders that pass IsVmFolder are merged. The result replaces
      // m_MergedPermissions rather than adding to it.
      m_MergedPermissions = mergePermissionsFromParentFolders(i_EntityManager, m_ParentFolder, m_VappPermissions, fldr => fldr.IsVmFolder);
    }

    public static VMContext.PropertySpec CreatePropertySpec()
    {
      VMContext.PropertySpec ret = new VMContext.PropertySpec();
      ret.type = type_name;
      // allSpecified is needed for all=false to be sent, so only pathSet is fetched. These paths
      // are the ones afterObjectUpdated reads.
      ret.all = false; ret.allSpecified = true;
      ret.pathSet = new string[] { prop_name, prop_parent, prop_parent_folder, prop_rt_cpu_usage, prop_rt_mem_usage, prop_sum, prop_permission };
      return ret;
    }

    public string Name => m_Name;

    public IRpResourceUsage CpuUsage => m_CpuUsage;

    public IRpResourceUsage MemoryUsage => m_MemoryUsage;

    public IRpResourceAllocation CpuAllocation => m_CpuAllocation;

    public IRpResourceAllocation MemoryAllocation => m_MemoryAllocation;

    /// <summary>
    /// The product properties read the summary directly and return null until a summary with product
    /// details has been received.
    /// </summary>
    public string ProductName => m_Summary?.product?.name;

    public string ProductVersion => m_Summary?.product?.version;

    public string ProductVendor => m_Summary?.product?.vendor;

    public VaPowerState PowerState => m_PowerState;

    public IMoRef Parent => m_Parent;

    protected string m_Name;
    protected ResourceRoolResourceUsage m_CpuUsage;
    protected ResourceRoolResourceUsage m_MemoryUsage;
    protected ResourceAllocation m_CpuAllocation;
    protected ResourceAllocation m_MemoryAllocation;
    protected VMContext.VirtualAppSummary m_Summary;
    protected VaPowerState m_PowerState;
    protected IMoRef m_Parent;
    protected IMoRef m_ParentFolder;
    /// <summary>
    /// The app's own permissions from the last update, kept apart from the merged list so each
    /// Merge starts from them.
    /// </summary>
    List<IPermission> m_VappPermissions;
    List<IPermission> m_MergedPermissions;
  }
}
