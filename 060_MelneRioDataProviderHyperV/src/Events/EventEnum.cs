/*
 * Chains several event enumerators into one, draining each completely in list order before moving
 * to the next. Host errors from all of them are merged into one array. The list must be non-empty,
 * and FinalCookie is always empty.
 */
using System;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataProvider.HyperV.Events
{
	internal class EventEnum : IEventEnum
	{
		private List<IEventEnum> m_Enums;
		/// <summary>
		/// Starts at 0. Once every enumerator is exhausted it equals m_Enums.Count, and reading
		/// Current then is out of range.
		/// </summary>
		private int m_CurrentEnumIndex;

		internal EventEnum(List<IEventEnum> i_Enums)
		{
			m_Enums = i_Enums;
			if (m_Enums.Count == 0)
				throw new ArgumentException();
		}

		#region IEventEnum and IEnumerable<IEvent> Implementation

		public void SetExcludedEntities(IMoRef[] i_Entities)
		{
		}

		/// <summary>
		/// Any exception from an inner enumerator is logged and rethrown unchanged. An enumerator
		/// that returns false on its first MoveNext is skipped without yielding anything.
		/// </summary>
		public bool MoveNext()
		{
			bool isNext = true;
			try
			{
				// When the current enumerator runs out, the following ones are tried in turn
				// until one yields an event or all are used up.
				if (m_CurrentEnumIndex < 0 || !m_Enums[m_CurrentEnumIndex].MoveNext())
				{
					isNext = false;
					while (!isNext && ++m_CurrentEnumIndex < m_Enums.Count)
						isNext = m_Enums[m_CurrentEnumIndex].MoveNext();
				}
			}
			catch (Exception e)
			{
				Log.Instance.Error(e, "Failed to get events data.");
				throw;
			}

			return isNext;
		}

		public IEvent Current
		{
			get { return m_Enums[m_CurrentEnumIndex].Current; }
		}

		public string FinalCookie
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Enumerators that return null errors are skipped; the result is empty rather than null
		/// when there are no errors.
		/// </summary>
		public IHostErrorInfo[] GetHostErrors()
		{
			List<IHostErrorInfo> errors = new List<IHostErrorInfo>();
			foreach (IEventEnum eventEnum in m_Enums)
			{
				IHostErrorInfo[] info = eventEnum.GetHostErrors();
				if (info != null)
					errors.AddRange(info);
			}

			return errors.ToArray();
		}

		#endregion
	}
}
