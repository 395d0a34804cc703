using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Shared.Infos
{
    /// <summary>
    /// Holds the identity of the current caller, with the user id, cross-app id and host. Any of
    /// these may be null.
    /// </summary>
    public class UserProfileContext
    {
        public Guid UserProfileContextId { get; set; }

        public int? UserId { get; set; }

        public Guid? CrossAppUid { get; set; }

        public CrossAppTypeEnum? AppType { get; set; }

        public long? VbrEntityId { get; set; }

        public string Hostname { get; set; }

        /// <summary>
        /// Validate that passed userId is the current user if exists
        /// </summary>
        /// <param name="userIdForValidate">userId which passed to the method for check</param>
        /// <exception cref="AccessDeniedException">Throw an exception if the user not the same.</exception>
        public void ThrowIfUserIsWrong(int? userIdForValidate)
        {
            // A null on either side skips the check, so only two known ids that differ throw. For
            // example 5 against null passes, and 5 against 7 throws.
            if (userIdForValidate != null && UserId != null && userIdForValidate != UserId)
            {
                throw new AccessDeniedException("The selected account does not have the required permissions");
            }
        }
    }
}
