/*
 * IBaseLogger that discards every call, shared through one static Instance. TimerLog falls back to
 * it when it is given no logger.
 */
using System;

namespace MelneRio.DataProvider.Api
{
   public class SilentLogger : IBaseLogger
   {
      public static readonly SilentLogger Instance = new SilentLogger();

      /// <summary>
      /// Protected, so callers outside subclasses use Instance instead of creating loggers.
      /// </summary>
      protected SilentLogger()
      {
      }
      public void Info(String message)
      {
      }

      public void Warning(String message)
      {
      }
      
      public void Error(String message)
      {
      }

      public void Error(Exception ex)
      {
      }

      public void Error(Exception ex, String message)
      {
      }
   }
}
