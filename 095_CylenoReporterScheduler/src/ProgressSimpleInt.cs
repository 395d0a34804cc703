/*
 * Adapts a delegate to IProgress<int>, invoking it directly on the reporting thread for each
 * value; a null handler is rejected.
 */
using System;

namespace Cyleno.Reporter.Scheduler
{
   public class ProgressSimpleInt : IProgress<int>
   {
      private readonly Action<int> _handler;

      public ProgressSimpleInt(Action<int> handler)
      {
         _handler = handler ?? throw new ArgumentNullException(nameof(handler));
      }

      public void Report(int value)
      {
         _handler(value);
      }
   }
}
