/*
 * Translates SID strings to account names, caching each result for the whole process under a lock.
 * When translation fails, the SID string itself is cached and returned, so the failure is not
 * retried on later calls.
 */
using System.Collections.Generic;
using System.Security.Principal;

namespace MelneRio.DataProvider.HyperV
{
	internal static class SidResolver
	{
		private static object m_Guard = new object();
		private static Dictionary<string, string> m_DataCache = new Dictionary<string, string>();
		
		#region Public members (static)

		internal static string GetName(string i_Sid)
		{
			string name = null;

			lock (m_Guard)
			{
				if (!m_DataCache.TryGetValue(i_Sid, out name))
				{
					name = i_Sid;

					try
					{
						// The constructor throws on a malformed SID and Translate throws when the
						// account cannot be mapped; both leave name as the SID.
						name = new SecurityIdentifier(i_Sid).Translate(typeof(NTAccount)).ToString();
					}
					catch { }

					m_DataCache.Add(i_Sid, name);
				}
			}

			return name;
		}

		#endregion
	}
}
