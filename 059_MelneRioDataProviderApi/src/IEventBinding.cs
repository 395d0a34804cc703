/*
 * COM interface binding a Type to a TagName and a MappingRole. EventBinding implements it, and
 * IEventManager.SetBindings takes arrays of it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("0B45CF11-EE20-47cd-94C7-631AE4B0A05A"), 
   ]
   public interface IEventBinding
   {         
      String Type { get; set; }
      String TagName { get; set; }
      String MappingRole { get; set; }
   }
}
