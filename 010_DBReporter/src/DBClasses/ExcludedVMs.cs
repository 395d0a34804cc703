/*
 * Keeps the excluded VM keys from DBProvider.Common in one shared list guarded by a lock.
 * Initialize reloads the list, and Contains reloads it only when the field is null. Both log
 * exceptions instead of throwing; in that case Contains answers false.
 */
using System.Collections.Generic;
using DBPrivate;
using Utilities;
using System;

namespace DBReporter.DBClasses
{
	public static class ExcludedVMs
	{
		#region Fields

		private static readonly object obj_lock = new object();
		/// <summary>
		/// Starts empty rather than null, so Contains answers false for every key until Initialize
		/// runs.
		/// </summary>
		private static List<string> m_ExcludedVMKeys = new List<string>();

		#endregion Fields

		#region Methods

		public static void Initialize()
		{
			try
			{
				lock (obj_lock)
				{
					BaseLog.WriteInfo("Initializing excluded VMs collection...");
					m_ExcludedVMKeys = DBProvider.Common.GetExcludedVMKeys();
					if (m_ExcludedVMKeys == null)
					{
						BaseLog.WriteInfo("GetExcludedVMKeys returns null");
					}
					BaseLog.WriteInfo("Excluded VMs count: {0}.", m_ExcludedVMKeys.Count);
				}
			}
			catch (Exception ex)
			{
				BaseLog.WriteError(ex);
			}
		}

		public static bool Contains(string objectKey)
		{
			if (string.IsNullOrEmpty(objectKey))
				return false;

			try
			{
				lock (obj_lock)
				{
					if (m_ExcludedVMKeys == null)
					{
						m_ExcludedVMKeys = DBProvider.Common.GetExcludedVMKeys();
					}
					// Only the argument is lowercased, so "VM-01" matches a stored "vm-01" but
					// never a stored "VM-01".
					return m_ExcludedVMKeys.Contains(objectKey.ToLower());
				}
			}
			catch (Exception ex)
			{
				BaseLog.WriteError(ex);
				return false;
			}
		}
		#endregion
	}
}
