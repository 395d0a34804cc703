/*
 * Read-only COM result that groups the IFileInfo entries found under a RootPath of one Datastore
 * reference.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("7C9ABF79-9BBF-46f6-9B53-867895F41917"), 
   ]
   public interface IGetDatastoreFileInfosTaskResult
   {
      IMoRef Datastore { get;  }
      String RootPath { get;  }
      IFileInfo[] Files { get;  }

   }
}
