/*
 * Holds the quota key that one shPolicy and its shQuota share.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        private class Node
        {
            public string QuotaName { get; set; }
        }
    }
}
