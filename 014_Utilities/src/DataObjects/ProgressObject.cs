/*
 * Accumulates fractional progress and hands it out in whole units: GetProgress returns the
 * truncated integer part and keeps the remainder, so adding 0.4 three times yields 0, 0, then 1,
 * leaving 0.2.
 */
using System;

namespace Utilities.DataObjects
{
    public class ProgressObject
    {
        double _progress;
        public void DecrementProgress(double progress)
        {
            _progress -= progress;
        }
        public void IncrementProgress(double progress)
        {
            _progress += progress;
        }
        public Int32 GetProgress()
        {
            var intValue = (int)_progress;
            _progress -= intValue;
            return intValue;
        }
        public ProgressObject(double progress)
        {
            _progress = progress;
        }
    }
}
