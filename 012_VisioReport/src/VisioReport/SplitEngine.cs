/*
 * Splits the infrastructure from a dataset into parts in two ways. SplitEngine builds a tree, logs
 * it, and splits it by VM count and by virtual disk count. The two part lists are wrapped in
 * SplitConfig objects inside VisioSplitConfigs. Tree and VisioSplitConfigs stay null until
 * SplitInfrastructure has run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VisioReport.VISplitting;

namespace VisioReport
{
	public class SplitConfig
	{
		//constructors
        #region Constructors

		public SplitConfig(List<ViPart> parts)
		{
			_parts = parts;
		}
        #endregion

		//private data and methods
        #region private
		private readonly List<ViPart> _parts;
        #endregion private

		//public data and methods
        #region public

		public List<ViPart> GetViParts()
		{
			// Returns a new list of Clone() results on each call, so changes to that list leave
			// the stored list untouched.
			var viParts = new List<ViPart>();
			foreach (var part in this._parts)
			{
				var viPart = (ViPart) part.Clone();
				viParts.Add(viPart);
			}
			return viParts;
		}
        #endregion public
	}

	public class VisioSplitConfigs
	{
		//constructors
        #region Constructors
		public VisioSplitConfigs(List<ViPart> configForVMsCalculation, List<ViPart> configForVDisksCalculation)
		{
			ConfigForVMsCalculation = new SplitConfig(configForVMsCalculation);
			ConfigForVDisksCalculation = new SplitConfig(configForVDisksCalculation);
		}
        #endregion

		//properties
		#region properties
		public SplitConfig ConfigForVMsCalculation { get; }

		public SplitConfig ConfigForVDisksCalculation { get; }
		#endregion properties
	}

	public class SplitEngine
	{
		private readonly DataSets.DataSetVi _dataSetVi;
		//constructors
        #region Constructors

		public SplitEngine(DataSets.DataSetVi dsVi)
		{
			this._dataSetVi = dsVi;
		}
        #endregion
		//protected data and functions
        #region protected

		public SplittingTree Tree { get; private set; }
		#endregion protected
		//private data and methods
        #region private

		private void debug_ShowTree(ITreeNode node, StringBuilder sbLog, int level)
		{
			if (node == null)
				return;
			// Each level adds one leading space, so a grandchild of the root is indented by two.
			sbLog.AppendLine(new string(' ', level) + node);
			if (node.ChildNodes != null)
			{
				foreach (var childNode in node.ChildNodes.Values)
				{
					debug_ShowTree(childNode, sbLog, level + 1);
				}
			}
		}

		void debug_ShowTree(ITreeNode node)
		{
			StringBuilder sbLog = new StringBuilder();
			if (node == null)
				sbLog.AppendLine("root is null");
			else
			{
				debug_ShowTree(node, sbLog, 0);
			}
			Cyleno.Common.Log.Message(sbLog.ToString());
		}
		public static ulong MaxWeight { get; set; } = 1000;

        #endregion private


		//public data and methods
        #region public
		
		
		public VisioSplitConfigs VisioSplitConfigs { get; private set; }

		public static bool IsObjectInPart()
		{
			return true;
		}

		public static bool IsConnectorInPart()
		{
			return true;
		}

		public void SplitInfrastructure()
		{
			Tree = TreeBuilder.CreateTree(_dataSetVi);
			var rootNode = Tree.Root;
			// The tree is logged before the null check, so an empty dataset still leaves root is
			// null in the log ahead of the ApplicationException.
			debug_ShowTree(rootNode);
			if (rootNode == null)
				throw new System.ApplicationException("Can not split infrastructure because DataSet is empty.");
			
			// Both splits read the same root; a repeated call rebuilds Tree and replaces the
			// configs.
			var partsByVMsCount = VISplitter.SplitByVMsCount(rootNode);
			var partsByVDisksCount = VISplitter.SplitByVDisksCount(rootNode);
			this.VisioSplitConfigs = new VisioSplitConfigs(partsByVMsCount, partsByVDisksCount);
		}
        #endregion public
	}
}
