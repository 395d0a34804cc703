/*
 * Read-only COM view of one file: its FileType category, its size, its full name and its
 * directory.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("6A14B1FC-8ADE-44b9-8383-6E90D4F8CEFD"), 
   ]
   public interface IFileInfo
   {
      FileType FileType { get;}
      long Size { get;  }
      String FullName { get;  }
      String Directory { get;  }

   }
}
