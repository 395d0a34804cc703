/*
 * Splits a node tree into parts whose total count of VMs or of virtual disks stays within
 * MaxShapes where the tree allows. Each public entry wraps the root in a one-element sequence for
 * its recursive method. That method wraps the nodes with their counts, sorts them ascending and
 * packs them greedily into a ViPart until the next node would overflow. A node too large alone is
 * replaced by its children through recursion, and every part goes into the one list passed down.
 */
using System;
using System.Collections.Generic;

namespace VisioReport.VISplitting
{
    public static class VISplitter
    {
		private static NodeWithTotalCount GetTotalVMsCount(ITreeNode node)
		{
			return new NodeWithTotalVMs(node);
		}

		private static NodeWithTotalCount GetTotalVDisksCount(ITreeNode node)
		{
			return new NodeWithTotalVDisks(node);
		}

		/// <summary>
		/// Computes each node's count once through the given factory, then orders the wrappers by
		/// count, smallest first, so packing fills parts with small nodes before large ones.
		/// </summary>
		private static List<NodeWithTotalCount> SortBy(IEnumerable<ITreeNode> nodes, NodeWithTotalCountDelegate nodeWithTotalCountMethod)
		{
			List<NodeWithTotalCount> result = new List<NodeWithTotalCount>();

			foreach (var node in nodes)
			{
				result.Add(nodeWithTotalCountMethod(node));
			}

			result.Sort(new TotalCountComparer());

			return result;
		}

		public static uint MaxShapes { get { return ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage; } }

		public static List<ViPart> SplitByVMsCount(ITreeNode root)
		{
			if (root is null)
			{
				throw new ArgumentNullException("root");
			}

			List<ViPart> parts = new List<ViPart>();
			RecursiveSplitByVMsCount(new ITreeNode[] { root }, parts);
			return parts;
		}

		public static List<ViPart> SplitByVDisksCount(ITreeNode root)
		{
			if (root is null)
			{
				throw new ArgumentNullException("root");
			}

			List<ViPart> parts = new List<ViPart>();
			RecursiveSplitByVDisksCount(new ITreeNode[] { root }, parts);
			return parts;
		}

		/// <summary>
		/// Greedy packing: with MaxShapes 100 and counts 50, 30, 40, the sorted order is 30, 40,
		/// 50; 30 and 40 give 70, and adding 50 would make 120, so part [30, 40] closes and 50
		/// starts a new part that the final flush closes.
		/// </summary>
		public static void RecursiveSplitByVMsCount(IEnumerable<ITreeNode> nodes, List<ViPart> parts)
		{
			if (nodes is null)
			{
				throw new ArgumentNullException("nodes");
			}

			if (parts is null)
			{
				throw new ArgumentNullException("parts");
			}

			uint totalCount = 0;
			List<NodeWithTotalCount> sortedElements = SortBy(nodes, GetTotalVMsCount);
			List<ITreeNode> currentNodes = new List<ITreeNode>();

			foreach (NodeWithTotalCount nodeWithTotalCount in sortedElements)
			{
				if (nodeWithTotalCount.TotalCount + totalCount > MaxShapes)
				{
					if (currentNodes.Count > 0)
					{
						ViPart part = new ViPart(currentNodes);
						parts.Add(part);
						currentNodes = new List<ITreeNode>();
						totalCount = 0;
					}

					// Because the list is ascending, once a node exceeds MaxShapes on its own all
					// later ones do too; if it has children, a recursive call packs them into the
					// same parts list, otherwise it is added alone as an oversized part.
					if (nodeWithTotalCount.TotalCount > MaxShapes && nodeWithTotalCount.Node.HasChilds)
					{
						RecursiveSplitByVMsCount(nodeWithTotalCount.Node.ChildNodes.Values, parts);
					}
					else
					{
						currentNodes.Add(nodeWithTotalCount.Node);
						// totalCount was reset when the previous part was closed, so this node
						// starts the new part.
						totalCount += nodeWithTotalCount.TotalCount;
					}
				}
				else
				{
					currentNodes.Add(nodeWithTotalCount.Node);
					totalCount += nodeWithTotalCount.TotalCount;
				}
			}

			// Flushes the last open part; an empty input adds nothing.
			if (currentNodes.Count > 0)
			{
				ViPart part = new ViPart(currentNodes);
				parts.Add(part);
			}
		}

		/// <summary>
		/// Same packing by virtual disk count, except that datacenter nodes are never split into
		/// their children.
		/// </summary>
		public static void RecursiveSplitByVDisksCount(IEnumerable<ITreeNode> nodes, List<ViPart> parts)
		{
			List<NodeWithTotalCount> sortedElements = SortBy(nodes, GetTotalVDisksCount);
			uint totalCount = 0;
			List<ITreeNode> currentNodes = new List<ITreeNode>();

			foreach (NodeWithTotalCount nodeWithTotalCount in sortedElements)
			{
				if (nodeWithTotalCount.TotalCount + totalCount > MaxShapes)
				{
					if (currentNodes.Count > 0)
					{
						ViPart part = new ViPart(currentNodes);
						parts.Add(part);
						currentNodes = new List<ITreeNode>();
						totalCount = 0;
					}

					if (nodeWithTotalCount.TotalCount > MaxShapes && !nodeWithTotalCount.Node.IsDatacenter && nodeWithTotalCount.Node.HasChilds)
					{
						// A non-datacenter node with children is split into its children; one
						// without children stays as its own oversized part.
						RecursiveSplitByVDisksCount(nodeWithTotalCount.Node.ChildNodes.Values, parts);
					}
					else
					{
						currentNodes.Add(nodeWithTotalCount.Node);
						totalCount += nodeWithTotalCount.TotalCount;
					}
				}
				else
				{
					currentNodes.Add(nodeWithTotalCount.Node);
					totalCount += nodeWithTotalCount.TotalCount;
				}
			}

			if (currentNodes.Count > 0)
			{
				ViPart part = new ViPart(currentNodes);
				parts.Add(part);
			}
		}

		/// <summary>
		/// The count is fetched in the base constructor through an abstract call, so overrides must
		/// use only the node argument and not fields of the derived class.
		/// </summary>
		private abstract class NodeWithTotalCount
		{
			protected abstract uint GetTotalCount(ITreeNode node);

			public uint TotalCount { get; private set; }
			public ITreeNode Node { get; private set; }

			protected NodeWithTotalCount(ITreeNode node)
			{
				Node = node;
				TotalCount = GetTotalCount(node);
			}
		}

		private class NodeWithTotalVMs : NodeWithTotalCount
		{
			public NodeWithTotalVMs(ITreeNode node)
				: base(node)
			{ }

			protected override uint GetTotalCount(ITreeNode node)
			{
				return node.GetTotalVMsCount();
			}
		}

		private class NodeWithTotalVDisks: NodeWithTotalCount
		{
			public NodeWithTotalVDisks(ITreeNode node)
				:base(node)
			{}

			protected override uint GetTotalCount(ITreeNode node)
			{
				return node.GetTotalVirtualDisksCount();
			}
		}

		private class TotalCountComparer : IComparer<NodeWithTotalCount>
		{
			public int Compare(NodeWithTotalCount x, NodeWithTotalCount y)
			{
				return x.TotalCount.CompareTo(y.TotalCount);
			}
		}

		private delegate NodeWithTotalCount NodeWithTotalCountDelegate(ITreeNode node);
	}
}
