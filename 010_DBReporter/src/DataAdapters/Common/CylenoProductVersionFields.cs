/*
 * Two name strings with fixed limits: the product ID at 38 characters and the version at 16.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class CylenoProductVersionFields
    {
        public const string CylenoProductID = "CylenoProductID";
        public const int CylenoProductIDLength = 38;
        public const string CylenoProductVersion = "CylenoProductVersion";
        public const int CylenoProductVersionLength = 16;
    }
}
