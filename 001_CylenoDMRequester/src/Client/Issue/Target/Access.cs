/*
 * A Target with nothing added; several target issue wrappers delegate to it.
 */
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class Access(IRequest request, string message) : Target(request, message)
{
}
