/*
 * COM interface for a reference made of a Type string and a Value string; MoRef implements it, and
 * the comparers beside MoRef compare these two fields.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("F4EC1C09-3E58-4665-9432-2FE4BB18E262"), 
   ]
   public interface IMoRef
   {
      String Type { get;set;}
      String Value { get;set;}
   }
}
