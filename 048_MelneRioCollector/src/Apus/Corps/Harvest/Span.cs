/*
 * Holds a settable reference to a single Segment and has no other behaviour.
 */
namespace MelneRio.Collector.Apus.Corps.Harvest
{
    public class Span
    {
        public Segment Segment { get; set; }
    }
}
