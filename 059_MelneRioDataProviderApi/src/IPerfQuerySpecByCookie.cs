/*
 * Query spec that adds a Cookie string to the entity; PerfQuerySpecByCookie stores both without
 * checks.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("9EA2F697-9FAE-41e2-A2B2-4BD8359ED61A"), 
   ]
   public interface IPerfQuerySpecByCookie : IPerfQuerySpec
   {
      String Cookie { get; set; } 
   }
}
