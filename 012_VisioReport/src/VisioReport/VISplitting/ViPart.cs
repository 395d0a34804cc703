/*
 * Bundles a list of root nodes with a report file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace VisioReport.VISplitting
{
    public class ViPart : ICloneable
    {
        public string ReportFileName { get; set; }
        public List<ITreeNode> Roots { get; }

        public ViPart(List<ITreeNode> roots)
        {
            Roots = roots;
        }

        public string RootsString {
            get {
                // Joins the root keys with underscores, so keys A and B give "A_B".
                return string.Join("_", Roots.Select(r => r.Key));
            }
        }

        public object Clone()
        {
            // Copies the list but shares the nodes, and the copy starts with no ReportFileName.
            return new ViPart(new List<ITreeNode>(Roots.ToArray()));
        }
    }
}
