/*
 * Extends IPerfManager with loading IBpJobProcess entries and a write-only integer CollectionType
 * whose values are not defined here.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [ComVisible(true),
           InterfaceType(ComInterfaceType.InterfaceIsIUnknown), 
           Guid("5C675DDC-9F57-4F9D-B5EF-F42D26C776DA")]
   public interface IPerfManagerBackup : IPerfManager
   {
      IBpJobProcess[] LoadJobProcesses();

      int CollectionType { set; }

   }
}
