 /*
  * Read-only COM interface whose Users property returns an array of IPermission entries;
  * Permission offers an immutable implementation.
  */
 using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("0CA19E24-D39A-4035-AA9B-2631E2AF6E1B"), 
   ]
   public interface IObjectPermissions
   {
      IPermission[] Users { get;  }
   }
}
