namespace Utilities
{
    public enum ProxyType : int
    {
        /// <summary>
        /// NoProxy is 0, the default.
        /// </summary>
        NoProxy,
        Auto,
        Manual,
        // The retriever's (106) name of the manually configured proxy with its own credentials.
        ptRemoteCredentials = Manual
    }
}
