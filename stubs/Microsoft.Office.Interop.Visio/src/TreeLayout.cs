// Stand-in for Visio (a host program these machines lack): Visio's automatic layout, done as a plain tree
// layout. The glued connectors give the edges (begin shape to end shape); each tree's levels run left to
// right when the page's placement style is 2 (tree left to right) and top to bottom otherwise, spaced by the
// page's avenue sizes. Shapes no connector touches are placed after the trees.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    internal static class TreeLayout
    {
        public static void Run(Page page, IList<Shape> shapes)
        {
            var nodes = shapes.Where(s => !s.OneD).ToList();
            var top = new Func<Shape, Shape>(s =>
            {
                while (s != null && !nodes.Contains(s))
                {
                    s = s.Parent;
                }
                return s;
            });
            var children = nodes.ToDictionary(n => n, n => new List<Shape>());
            var hasParent = new HashSet<Shape>();
            foreach (var connector in page.Shapes.All().Where(s => s.OneD))
            {
                var from = top(connector.Cell(1, 9, 0).GlueTarget?.Shape);
                var to = top(connector.Cell(1, 9, 2).GlueTarget?.Shape);
                if (from != null && to != null && from != to && !hasParent.Contains(to) && !children[from].Contains(to))
                {
                    children[from].Add(to);
                    hasParent.Add(to);
                }
            }

            var sheet = page.PageSheet;
            var leftToRight = (int)sheet.Cell(1, 24, 8).ResultIU == 2;
            var avenueX = Spacing(sheet.Cell(1, 24, 11).ResultIU);
            var avenueY = Spacing(sheet.Cell(1, 24, 12).ResultIU);
            var depthGap = leftToRight ? avenueX : avenueY;
            var breadthGap = leftToRight ? avenueY : avenueX;
            Func<Shape, double> depthSize = s => leftToRight ? s.Width : s.Height;
            Func<Shape, double> breadthSize = s => leftToRight ? s.Height : s.Width;

            // Depth positions: each level starts after the largest shape of the level before.
            var levels = new Dictionary<Shape, int>();
            var roots = nodes.Where(n => !hasParent.Contains(n)).ToList();
            var queue = new Queue<Shape>(roots);
            roots.ForEach(r => levels[r] = 0);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                foreach (var child in children[node].Where(c => !levels.ContainsKey(c)))
                {
                    levels[child] = levels[node] + 1;
                    queue.Enqueue(child);
                }
            }
            foreach (var node in nodes.Where(n => !levels.ContainsKey(n)))
            {
                levels[node] = 0;
            }
            var levelStart = new Dictionary<int, double>();
            var position = 0.0;
            foreach (var level in levels.Values.Distinct().OrderBy(l => l))
            {
                levelStart[level] = position;
                position += levels.Where(l => l.Value == level).Max(l => depthSize(l.Key)) + depthGap;
            }

            // Breadth positions: leaves one after another, each parent centred on its children.
            var next = 0.0;
            var placed = new HashSet<Shape>();
            Func<Shape, double> place = null;
            place = node =>
            {
                placed.Add(node);
                var kids = children[node].Where(c => !placed.Contains(c)).ToList();
                double centre;
                if (kids.Count == 0)
                {
                    centre = next + breadthSize(node) / 2;
                    next += breadthSize(node) + breadthGap;
                }
                else
                {
                    var centres = kids.Select(k => place(k)).ToList();
                    centre = Math.Max((centres.First() + centres.Last()) / 2, next - breadthGap - breadthSize(node) / 2);
                }
                var depth = levelStart[levels[node]] + depthSize(node) / 2;
                node.PinX = leftToRight ? depth : centre;
                node.PinY = leftToRight ? -centre : -depth;
                return centre;
            };
            foreach (var node in roots.Concat(nodes).Where(n => !placed.Contains(n)).ToList())
            {
                if (!placed.Contains(node))
                {
                    place(node);
                }
            }

            // Moves the drawing so that its lower-left corner sits an avenue in from the page's.
            if (nodes.Count > 0)
            {
                var dx = avenueX - nodes.Min(n => n.PinX - n.Width / 2);
                var dy = avenueY - nodes.Min(n => n.PinY - n.Height / 2);
                foreach (var node in nodes)
                {
                    node.PinX += dx;
                    node.PinY += dy;
                }
            }
        }

        private static double Spacing(double value) => value > 0 ? value : 0.375;
    }
}
