/*
 * Describes one dataset: identifier, name, per-column widths, alignments and color maps, plus a
 * page-break flag; CsvArchive reads only the name.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.Reporter.DocGen;

public class DatasetParameters
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public float[] Widths { get; set; }
    public TextAlign[] Aligns { get; set; }
    public IDictionary<string, UInt32>[] Colors { get; set; }

    public bool ForcePageBreak { get; set; }
}
