using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
   /// <summary>
   /// Implementation of <see cref="IVmGuestDisk"/>
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("6946FCA3-3D17-447B-A10A-878E02957C65")]
   public class VmGuestDisk : IVmGuestDisk
   {
      /// <summary>
      /// Path of the disk as reported by the guest.
      /// </summary>
      public String Path { get; set; }

      /// <summary>
      /// Disk free space in bytes
      /// </summary>
      public Int64 _FreeSpace { get; set; }

      /// <summary>
      /// Capacity being used in bytes
      /// </summary>
      public Int64 Capacity { get; set; }
   }
}
