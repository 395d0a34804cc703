/*
 * Builds, from one target entry of a request, a new request tree that holds only that target's
 * management settings plus the request's message, and exposes its target section as a server
 * target. Convert is the only code here that builds such a tree; the INode constructor takes a
 * tree that was built elsewhere.
 */
using Cyleno.DM.Requester.Interaction;
using static Cyleno.DM.Requester.Target.Target.Public;

namespace Cyleno.DM.Requester.Server.Appliance;

class Destination : 
    global::Cyleno.DM.Requester.Server.Target
{
    /// <summary>
    /// Returns null unless the entry at index target has a first child named Management; that null
    /// reaches the base constructor through the null-conditional access.
    /// </summary>
    static INode Convert(Request request, int target)
    {
        if (request[Request.label.Request.Target._Name][target][0] is not { Name: "Management" } management)
            return null;

        var root = INode.CreateRoot(Request.label.Request._Name);
        root.AppendValue(Request.label.Request.Version._Name, "1.0");

        var destination = root
            .AppendContainer(Request.label.Request.Target._Name, (Type?)null)
                .AppendContainer(Request.label.Request.Target.Management._Name, (Type?)null);

        // Address is optional and is copied only when present, while Namespace is read without a
        // Contains check.
        if (management.Contains(Label.Management.Address))
            destination.AppendValue(Request.label.Request.Target.Management.Address,
                management[Label.Management.Address].Get<string>());

        destination.AppendValue(Request.label.Request.Target.Management.Namespace,
            management[Label.Management.Namespace].Get<string>());

        var user = management[Label.Authorization]["Conventional"][Authorization.Authorization.Public.Label.User.name];
        // Name and password are copied only for a Conventional user that has no Special entry.
        if (!user.Contains(Authorization.Authorization.Public.Label.User.Special.name))
        {
            destination.AppendValue(Request.label.Request.Target.Management.User,
                user[Authorization.Authorization.Public.Label.User.Name].Get<string>());
            destination.AppendValue(Request.label.Request.Target.Management.Password,
                user[Authorization.Authorization.Public.Label.User.Password].Get<string>());
        }

        root.Append(Request.label.Request.Message._Name,
            (INode.Container)request[Request.label.Request.Message._Name].Replicate());
        return root;
    }
    
    
    public Destination(INode node) : base(node[Request.label.Request.Target._Name]) { }
    /// <summary>
    /// Narrowed to the target section like the constructor above, which the management extensions read.
    /// </summary>
    public Destination(Request request, int target) : base(Convert(request, target)?[Request.label.Request.Target._Name]) { }
}
