/*
 * Read-only COM view of one job process: host name, BackupServerName, a JobIud Guid and a Pid.
 * IPerfManagerBackup.LoadJobProcesses returns arrays of it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("7A749A7F-EFBB-41BD-A8DB-71CC420FDDCD"), 
   ]
   public interface IBpJobProcess
   {
      String HostName { get;}
      String BackupServerName { get;}
      Guid JobIud { get;}
      int Pid { get;}
   }
}
