/*
 * COM-visible pairing of an entity reference with an untyped Series object, stored as given;
 * IPerfEnum.LoadNext returns arrays of these.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   Guid("B1EC0609-001C-47F9-91BB-40F14B239832"), 
   ClassInterface(ClassInterfaceType.None), 
   ]
   public class PerfEntityMetric : IPerfEntityMetric
   {
      public IMoRef Entity { get; set; }
      public object Series { get; set; }
   }
}
