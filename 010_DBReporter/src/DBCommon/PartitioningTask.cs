/*
 * Partitioning task with the PartitioningTask type, plus flags that name four stages.
 */
using System;
using MelneRio.Enums;

namespace DBCommon
{
    public class PartitioningTask : EnumeratingTask
    {
        [Flags]
        public enum TaskRunningOptions
        {
            None = 0,
            Enumerator = 1,
            Detector = 2,
            Manager = 4,
            Setter = 8,
            /// <summary>
            /// Each RunFrom value sets its own stage bit and the bits of every stage listed after
            /// it. The bits are distinct, so + works like |; for example, RunFromDetector is 2+4+8
            /// = 14.
            /// </summary>
            RunFromEnumerator = Enumerator + Detector + Manager + Setter,
            RunFromDetector = Detector + Manager + Setter,
            RunFromManager = Manager + Setter,
            RunFromSetter = Setter
        }

        public PartitioningTask()
        {
            this.taskType = ReporterTaskType.PartitioningTask;
        }
    }
}
