namespace MelneRio.DataProvider.HyperV.SCVMM
{
   /// <summary>
   /// Error codes returned when connecting to a VMM server; values are compared as given.
   /// </summary>
   internal enum ScvmmErrorCodes
   {
      // The name could not be resolved. Verify that the name is correct.
      ConnectServerDnsResolutionFailed = 0x20_0641,
      // The computer <server name> is not running VMM.
      ConnectServerNotRunning = 0x20_0642,
      // Access is denied. Verify that the credentials provided have sufficient rights to connect and manage the virtual machine host(s).
      ConnectServerAuthenticationFailed = 0x20_0644,
   }
}
