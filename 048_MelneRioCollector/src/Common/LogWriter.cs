using MelneRio.Collector.Logging;

namespace MelneRio.Collector.Common
{
   /// <summary>
   /// Base of the engine's log owners (ILogOwner: a component, a task, a collection stored as TEntity): writes
   /// their log lines to the collector's log.
   /// </summary>
   public abstract class LogWriter<TOwner, TEntity> : Right
      where TOwner : ILogOwner
      where TEntity : class
   {
      protected void Log(string message, ELogEntry type)
      {
         CollectorLog.Instance.Write(type, message);
      }
   }
}
