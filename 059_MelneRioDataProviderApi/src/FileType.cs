using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   /// <summary>
   /// Values follow declaration order from 0, so inserting a member in the middle shifts later
   /// values for COM clients.
   /// </summary>
   [
   ComVisible(true),
   Guid("B922B32F-2251-435C-B6CB-3A36DCC76DDE")
   ]
   public enum FileType
   {
       /// <summary>
       /// Undefined is 0, so it is the default value.
       /// </summary>
       Undefined, FloppyImage, Folder, IsoImage, VmConfig, VmDisk, VmLog, VmNvram, VmSnapshot, VmDiskDelta
   };
}
