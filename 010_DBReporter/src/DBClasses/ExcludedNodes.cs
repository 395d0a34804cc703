/*
 * Holds a lazily loaded, process-wide list of excluded node names from DBProvider.Common. The
 * first read of Nodes loads it and Reset reloads it. Both go through one lock, so only one load
 * runs at a time, and load errors are logged rather than thrown.
 */
using Utilities;
using System;
using System.Collections.Generic;
using DBPrivate;

namespace DBReporter.DBClasses
{
	public static class ExcludedNodes
	{
		#region implementation

		private static readonly object obj_lock = new object();
		private static List<string> m_ExcludedNodes = null;
		
		/// <summary>
		/// Must run while obj_lock is held; if the load throws, the previous list stays.
		/// </summary>
		private static void ResetUnsafe()
		{
			try
			{
				BaseLog.WriteInfo("Initializing excluded nodes collection...");
				m_ExcludedNodes = DBProvider.Common.GetExcludedNodes();
				if (m_ExcludedNodes == null)
				{
					BaseLog.WriteWarn("GetExcludedNodes returns null");
				}
				BaseLog.WriteInfo("Excluded Nodes count: {0}.", m_ExcludedNodes.Count);
			}
			catch (Exception ex)
			{
				BaseLog.WriteError(ex);
			}
		}

		public static void Reset()
		{
			lock (obj_lock)
			{
				ResetUnsafe();
			}
		}
		#endregion

		public static IEnumerable<string> Nodes
		{
			get
			{
				lock (obj_lock)
				{
					if (m_ExcludedNodes == null)
					{
						ResetUnsafe();
					}
					return m_ExcludedNodes;
				}
			}
		}
	}
}
