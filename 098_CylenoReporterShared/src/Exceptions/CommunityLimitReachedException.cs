/*
 * UI exception fixed at HTTP 403 that uses a default text when uiText is null. Because the status
 * is explicit, an inner exception cannot change it.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class CommunityLimitReachedException : BaseUiException
    {
        private const string DefaultText = "Opeation cannot be performed. One of the Community license restrictions has been reached.";

        public CommunityLimitReachedException(string uiText = null, Exception innerException = null)
            : base(uiText ?? DefaultText, httpCode: 403, innerException)
        {
        }
    }
}
