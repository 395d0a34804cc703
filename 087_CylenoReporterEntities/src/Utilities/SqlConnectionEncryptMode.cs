namespace Cyleno.Reporter.Entities.Utilities
{
    /// <summary>
    /// The values of the common setting DatabaseConnectionEncryptionMode (an int, default 1): how the
    /// connection to SQL Server is encrypted.
    /// </summary>
    public static class SqlConnectionEncryptMode
    {
        public const int Off = 0;
        public const int On = 1;
        public const int Strict = 2;
    }
}
