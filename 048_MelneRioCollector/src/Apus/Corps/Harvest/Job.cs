namespace MelneRio.Collector.Apus.Corps.Harvest
{
    /// <summary>
    /// The harvest job a job-level event belongs to (HarvesterEventJobEvent); no caller reads a member of it.
    /// </summary>
    public interface Job
    {
    }
}
