/*
 * A Target with nothing added; Discontinuance and Management wrap it.
 */
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class Failure(IRequest request, string message) : Target(request, message)
{
}
