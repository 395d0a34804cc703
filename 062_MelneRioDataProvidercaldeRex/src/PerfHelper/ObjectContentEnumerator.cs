/*
 * Steps through an array of dynamic properties one at a time, and a null array behaves as an empty
 * one.
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Evteto.Calderex.Vim;

	internal class ObjectContentEnumerator : IEnumerator<DynamicProperty>
    {
        private readonly DynamicProperty[] m_PropSet = null;
        private readonly int m_PropCount = 0;

        public void Dispose()
		{
			Reset();
		}

		private int m_Position = -1;

		internal ObjectContentEnumerator(DynamicProperty[] i_PropSet)
		{
			m_PropSet = i_PropSet;

			m_PropCount = (m_PropSet == null ? 0 : m_PropSet.Length);
		}

		public bool MoveNext()
		{
			// Example: with 3 properties the position goes 0, 1, 2 and the fourth call returns
			// false. Reading Current before the first MoveNext indexes at -1 and throws.
			if (m_Position < m_PropCount - 1)
			{
				m_Position++;
				return true;
			}

			return false;
		}

		public void Reset()
		{
			m_Position = -1;
		}

		Object IEnumerator.Current
		{
			get
			{
				return m_PropSet[m_Position];
			}
		}

		DynamicProperty IEnumerator<DynamicProperty>.Current
		{
			get
			{
				return m_PropSet[m_Position];
			}
		}
    }
}
