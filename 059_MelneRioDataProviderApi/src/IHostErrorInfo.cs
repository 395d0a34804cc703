using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   /// <summary>
   /// Hosn inform about connection errors to target host. It used to inform about communication error to target ESX host. 
   /// </summary>
   [
      ComVisible(true),
      InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
      Guid("4336535B-2FAF-41e0-8F60-1CBB0FAF9584"),
   ]
   public interface IHostErrorInfo
   {
      /// <summary>
      /// The host the error refers to; HostErrorInfoComparer compares errors by this field alone.
      /// </summary>
      IMoRef MoRef { get;  }
      int Status { get;  }
      String Message { get;  }
   }
}
