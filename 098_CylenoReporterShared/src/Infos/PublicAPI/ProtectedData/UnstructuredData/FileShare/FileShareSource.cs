/*
 * Describes one file share source path together with the inclusion and exclusion masks listed for
 * it.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare
{
    public class FileShareSource
    {
        public string Path { get; set; }

        public IEnumerable<string> InclusionMasks { get; set; }

        public IEnumerable<string> ExclusionMasks { get; set; }
    }
}
