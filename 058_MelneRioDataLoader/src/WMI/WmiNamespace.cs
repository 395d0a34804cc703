/*
 * Namespace paths for WMIInvoker; its constructor compares against CIMV2 with ordinal ==, so only
 * that exact spelling enables the OS checks.
 */
namespace MelneRio.DataLoader.WMI
{
   public static class WmiNamespace
   {
      public static string CIMV2 { get; } = @"root\cimv2";
      /// <summary>
      /// A new array is built on each access, so callers can change it freely.
      /// </summary>
      public static string[] Virtualizations => new[] { @"root\virtualization", @"root\virtualization\v2" };
      public static string MsCluster { get; } = @"root\mscluster";
      public static string BackupServer { get; } = @"root\CylenoBS";
      public static string BackupEnterpriseManager { get; } = @"root\CylenoEM";
      public static string MelneRio { get; } = @"root\MelneRio";
      public static string Power { get; } = @"root\cimv2\power";
   }
}
