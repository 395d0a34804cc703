/*
 * Logging contract with info, warning and error levels. SilentLogger discards every call, and
 * TimerLog writes through it.
 */
using System;

namespace MelneRio.DataProvider.Api
{
   public interface IBaseLogger
   {
      void Info(String message);
      void Warning(String message);
      void Error(String message);
      void Error(Exception ex);
      void Error(Exception ex, String message);
   }
}
