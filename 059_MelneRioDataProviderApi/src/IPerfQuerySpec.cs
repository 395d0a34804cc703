/*
 * Base COM interface for a performance query that holds only the entity to query; the cookie and
 * time specs extend it.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("EBFE5B1A-0305-4dc4-8C14-05EA8A75FF71"), 
   ]

   public interface IPerfQuerySpec
   {
      IMoRef Entity { get; set; } 
   }
}
