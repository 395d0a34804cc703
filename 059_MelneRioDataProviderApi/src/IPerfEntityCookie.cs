/*
 * Read-only COM interface that exposes a single Cookie string.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("BB75270B-0A05-4115-90E6-BC62E76DD5DC"), 
   ]

   public interface IPerfEntityCookie
   {
      String Cookie { get; }
   }
}
