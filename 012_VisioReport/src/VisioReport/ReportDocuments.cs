using System.Collections.Generic;
using System.Linq;

namespace VisioReport
{
    /// <summary>The Visio documents of one generation, and the files to open once they are made.</summary>
    public class ReportDocuments
    {
        public List<VisioDocument> Documents { get; } = new List<VisioDocument>();

        /// <summary>The index document when there is one, else every document.</summary>
        public VisioDocument Index { get; set; }

        /// <summary>The steps of all documents, for the progress shown while they are made.</summary>
        public int StepCount => Documents.Sum(d => d.StepCount);

        public ICollection<string> FileNamesToOpen =>
            (Index != null ? new[] { Index } : Documents.AsEnumerable()).Select(d => d.FileName).ToList();
    }
}
