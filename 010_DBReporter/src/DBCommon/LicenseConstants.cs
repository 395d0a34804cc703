/*
 * Shared license and support-contract day limits and user-facing message texts, plus a test that
 * recognizes support-expired messages.
 */
namespace DBCommon
{
    public static class LicenseConstants
    {
        public const int DAYS_FOR_FREE_MODE = 90;
        public const int MAX_DAYS_FOR_FREE_MODE = 90;
        public const int MAX_DAYS_FOR_SUPPORT_EXPIRATION = 14;
        public const string SUPPORT_EXPIRATION_EMAIL_MESSAGE = "SUPPORT EXPIRED ";
        public const string SUPPORT_IS_ABOUT_TO_EXPIRE_EMAIL_MESSAGE = "SUPPORT EXPIRES SOON ";
        public const string SUPPORT_EXPIRATION_MESSAGE = "Support contract has expired";
        public const string SUPPORT_IS_ABOUT_TO_EXPIRE_MESSAGE = "Support contract is about to expire";
        public const string LICENSE_IS_VALID = "License is valid.";
        public const string LICENSE_IS_NOT_VALID = "License is not valid.";
        public const string LICENSE_IS_NOT_INSTALLED = "Cyleno requires that you register your installation to be able to continue using the product. Registration is FREE.";
        public const string LICENSE_HAS_EXPIRED = "License has expired.";
        public const string MAINTENANCE_EXPIRED = "Support contract has been expired";
        public const string LICENSE_EXCEEDED = "exceeded";
        public const string LICENSE_FREE_EDITION_CAPTION = "Free";
        /// <summary>
        /// Same text as SUPPORT_EXPIRATION_MESSAGE, followed by a CRLF line ending.
        /// </summary>
        public const string LICENSE_SUPPORT_EXPIRED = "Support contract has expired\r\n";

        /// <summary>
        /// Matches case-sensitively on a "Support" prefix plus "expired" anywhere in the text.
        /// SUPPORT_EXPIRATION_MESSAGE, MAINTENANCE_EXPIRED and LICENSE_SUPPORT_EXPIRED pass.
        /// SUPPORT_IS_ABOUT_TO_EXPIRE_MESSAGE fails because it has only "expire", and the
        /// upper-case email texts fail on case. A null msg throws NullReferenceException.
        /// </summary>
        public static bool IsSupportExpiredMessage(string msg)
        {
            return msg.StartsWith("Support") && msg.Contains("expired");
        }
    }
}
