/*
 * Byte-sized computer states with fixed values from 0 through 12, so stored or received numbers
 * map to named states.
 */
namespace MelneRio.DataProvider.HyperV.SCVMM
{
   internal enum ComputerState : byte
   {
      Adding = 0,
      Removing = 1,
      Responding = 2,
      NotResponding = 3,
      AccessDenied = 4,
      Updating = 5,
      Reassociating = 6,
      Pending = 7,
      MaintenanceMode = 8,
      Starting = 9,
      Stopping = 10,
      Restarting = 11,
      Stopped = 12,
   }
}
