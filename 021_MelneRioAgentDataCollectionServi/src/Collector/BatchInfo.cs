/*
 * Record pairing a batch identifier with a finished flag; Empty uses Guid.Empty and false.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Agent.DataCollectionService.Collector
{
    public record BatchInfo(Guid BatchId, bool Finished)
    {
        public static BatchInfo Empty => new(Guid.Empty, false);
    }
}
