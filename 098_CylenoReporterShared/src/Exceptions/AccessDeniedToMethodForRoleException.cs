/*
 * Formats the role into the quoted template, giving its enum name or its number if unnamed, and
 * passes code 403.
 */
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class AccessDeniedToMethodForRoleException : BaseUiException
    {
        private const string DefaultTemplate = "This method is not allowed for users with \"{0}\" role";

        public AccessDeniedToMethodForRoleException(AccessTokenRole role, Exception innerException = null)
            : base(string.Format(DefaultTemplate, role), 403, innerException)
        {
        }
    }
}
