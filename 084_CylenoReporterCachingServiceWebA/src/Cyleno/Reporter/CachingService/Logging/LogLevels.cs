namespace Cyleno.Reporter.CachingService.Logging
{
   /// <summary>
   /// Level argument of the Log overloads, which log at their own fixed level; no caller in the
   /// build names a level.
   /// </summary>
   public enum LogLevels
   {
   }
}
