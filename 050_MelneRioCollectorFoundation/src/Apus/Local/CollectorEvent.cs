/*
 * Local event types: a plain collector event, and a state-changed event that holds the old and new
 * states and hands them back through overrides.
 */
namespace MelneRio.Collector.Foundation.Apus.Local
{
    public class CollectorEvent : Apus.CollectorEvent
    {
        public CollectorEvent() : base() {}
    }

    public class CollectorStateChangedEvent : Apus.CollectorStateChangedEvent
    {
        private readonly CollectorState Old_;
        private readonly CollectorState New_;

        public override CollectorState New => New_;
        public override CollectorState Old => Old_;

        /// <summary>
        /// The values are fixed at construction and read-only afterwards.
        /// </summary>
        public CollectorStateChangedEvent(CollectorState old, CollectorState @new) : base()
        {
            Old_ = old;
            New_ = @new;
        }
    }
}
