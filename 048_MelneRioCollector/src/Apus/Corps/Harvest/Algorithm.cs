/*
 * Enumerates three algorithm choices, Upper, Spot and Lower, with explicit values 0 to 2.
 */
namespace MelneRio.Collector.Apus.Corps.Harvest
{
    public enum Algorithm
    {
        Upper = 0,
        Spot = 1,
        Lower = 2
    }
}
