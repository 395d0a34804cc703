/*
 * Maps a sub-step's progress, given as 0–100, onto a slice of a parent progress range and forwards
 * it to the parent.
 */
using System;

namespace Cyleno.Reporter.Scheduler
{
   public class ProgressPartInt : IProgress<int>
   {
      private readonly IProgress<int> _parentProgress;
      private readonly int _parentStartValue;
      private readonly int _parentEndValue;

      public ProgressPartInt(IProgress<int> parent, int startValue, int endValue)
      {
         _parentProgress = parent;
         _parentStartValue = startValue;
         _parentEndValue = endValue;
      }

      /// <summary>
      /// Splits the range into equal parts and takes part currentPart, counted from zero: 0–100 in
      /// 4 parts, part 2, gives 50–75. With no parts the slice is empty.
      /// </summary>
      public ProgressPartInt(IProgress<int> parent, int startValue, int endValue, int parts, int currentPart)
      {
         _parentProgress = parent;
         int valueRange = endValue - startValue;
         double startFraction = parts > 0 ? (double)valueRange / parts : 0;

         _parentStartValue = startValue + (int)(startFraction * currentPart);
         _parentEndValue = _parentStartValue + (int)startFraction;
      }

      public void Report(int value)
      {
         // E.g. 50 in slice 50–75 gives 62 after truncation; a null parent drops the report.
         var result = (int)(_parentStartValue + (_parentEndValue - _parentStartValue) * (value / 100.0));
         _parentProgress?.Report(result);
      }
   }
}
