/*
 * Configuration error for an assignment group that cannot be found; the doubled braces leave a
 * literal {0}, which string.Format fills with the group name.
 */
using Cyleno.ServiceNow.Client;

namespace MelneRio.ServiceNow.Client.Exceptions;

public class AssignmentGroupNotFoundException : SNowConfigurationException
{
    private const string DefMessageTemplate =
        $"Failed to verify ServiceNow settings. " +
        $"Cannot find the specified assignment group: \"{{0}}\". " +
        $"Make sure that the group was configured properly.";

    public AssignmentGroupNotFoundException(string assignmentGroup, Exception? innerException = null)
        : base(string.Format(DefMessageTemplate, assignmentGroup), innerException)
    {
    }
}
