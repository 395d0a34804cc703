/*
 * Represents an opaque network entity built from object content or an object update. It requests
 * only its name, parent and permission properties, and it refreshes them whenever the base class
 * reports an update. It later merges its own permissions with those inherited from parent network
 * folders. The merge depends on the parent reference captured in afterObjectUpdated, so Merge
 * gives parent-based results only after an update has set it.
 */
using System.Collections.Generic;

using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;

using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

public class OpaqueNetwork : ObjectWithContent, INetwork, IObjectPermissions, IParentPermisionsMerger
{
  public const string type_name = "OpaqueNetwork";

  internal const string prop_name = "name";
  internal const string prop_parent = "parent";
  internal const string prop_permission = "permission";

  private MoRef m_Parent;

  private List<IPermission> m_NetPermissions;
  private List<IPermission> m_MergedPermissions;

  private string m_Name = string.Empty;
  public string Name => m_Name;

  public IMoRef Datacenter { get; set; }

  internal OpaqueNetwork(ServiceImpl i_Service, ObjectContentAccessor i_Content)
    : base(i_Service, i_Content)
  { }

  internal OpaqueNetwork(ServiceImpl i_Service, ObjectUpdate i_Update)
    : base(i_Service, i_Update)
  { }

  public static PropertySpec CreatePropertySpec()
  {
    PropertySpec prSpec = new PropertySpec();

    prSpec.type = type_name;
    // Because all is false, only the paths in pathSet are retrieved. allSpecified must be true for
    // the serializer to send that flag at all.
    prSpec.all = false;
    prSpec.allSpecified = true;

    prSpec.pathSet = [prop_name, prop_parent, prop_permission];

    return prSpec;
  }

  protected override void afterObjectUpdated(bool i_InitialUpdate)
  {
    // Name
    if (FindProperty(prop_name, ref m_Name, i_InitialUpdate) && !string.IsNullOrEmpty(m_Name))
      m_Name = decodeEscapeCharacters(m_Name);

    // Permissions
    updatePermissions(prop_permission, ref m_NetPermissions, i_InitialUpdate);

    ManagedObjectReference prop = null;
    FindProperty(prop_parent, ref prop, i_InitialUpdate);
    // A missing parent leaves any earlier m_Parent in place rather than clearing it.
    if (prop != null)
      m_Parent = new MoRef(prop);
  }

  void IParentPermisionsMerger.Merge(EntityManager i_EntityManager) => m_MergedPermissions = mergePermissionsFromParentFolders(i_EntityManager, m_Parent, m_NetPermissions, fldr => fldr.IsNetworkFolder);

  /// <summary>
  /// Users is null while no merged list has been assigned.
  /// </summary>
  public IPermission[] Users => m_MergedPermissions?.ToArray();
  public override void AppendLocalPermissions() => appendLocalPermissions(ref m_MergedPermissions);
}
