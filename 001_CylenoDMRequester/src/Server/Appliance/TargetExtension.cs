/*
 * Extension methods that test whether a target is a management target and read its address,
 * namespace, authorization and options. The label keys are copied into static fields once, in the
 * static constructor, and the methods read through those fields or the Label constants.
 */
using System.Diagnostics.CodeAnalysis;
using Cyleno.DM.Requester.Authorization;
using Cyleno.DM.Requester.Interaction;
using static Cyleno.DM.Requester.Target.Target.Public;

namespace Cyleno.DM.Requester.Server.Appliance;

static class TargetExtension
{
    static readonly string _Authorization;
    static readonly string _Address;
    static readonly string _Namespace;
    static TargetExtension()
    {
        _Authorization = Label.Authorization;
        _Address = Label.Management.Address;
        _Namespace = Label.Management.Namespace;
    }
    
    public static bool IsManagement(this Cyleno.DM.Requester.Target.Target target,
        [NotNullWhen(true)] out Cyleno.DM.Requester.Target.Target.Public.Management management) =>
            (management = target as Cyleno.DM.Requester.Target.Target.Public.Management) is not null;
    
    public static bool IsRemote(this Cyleno.DM.Requester.Target.Target.Public.Management target,
        [NotNullWhen(true)] out string Address) =>
            (Address = target.Contains(_Address) ?
                target[_Address].Get<string>() : null) is not null;

    /// <summary>
    /// True only when an address is present and is_local rejects it; the predicate is not called
    /// when there is no address.
    /// </summary>
    public static bool IsRemote(this Cyleno.DM.Requester.Target.Target.Public.Management target,
        [NotNullWhen(true)] out string Address, Func<string, bool> is_local) =>
            (Address = target.Contains(_Address) ?
                target[_Address].Get<string>() : null) is not null && !is_local(Address);
    
    public static string GetNamespace(this Cyleno.DM.Requester.Target.Target.Public.Management target) =>
        target[_Namespace].Get<string>();
    
    /// <summary>
    /// Takes the first child of the authorization section, replicates it through the factory and
    /// casts it to Conventional, which throws for any other authorization kind.
    /// </summary>
    public static Conventional GetAuthorization(this Cyleno.DM.Requester.Target.Target.Public.Management target) =>
        (Conventional)Authorization.Authorization.Factory.Replicate(
            target[_Authorization][0]);

    /// <summary>
    /// Gives the Options node and true when the management target contains it; otherwise false and
    /// null.
    /// </summary>
    public static bool IsManagementOptions(this Cyleno.DM.Requester.Target.Target.Public.Management target, 
        [NotNullWhen(true)] out INode node) =>
        (node = IsManagement(target,
            out Cyleno.DM.Requester.Target.Target.Public.Management management) && management.Contains(Label.Management.Options.name) ?
                management[Label.Management.Options.name] : null) is not null;
}
