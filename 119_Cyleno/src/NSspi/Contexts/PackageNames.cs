namespace NSspi.Contexts
{
    /// <summary>
    /// Names of the SSPI security packages.
    /// </summary>
    public static class PackageNames
    {
        public const string Negotiate = "Negotiate";
    }
}
