/*
 * Holds a whole number of milliseconds as an int and converts to and from TimeSpan through the
 * constructor, ToTimeSpan or the implicit operators.
 */
using System;

namespace SelvoVio;

public struct TimeSpanMilliseconds
{
	/// <summary>
	/// As an int, this tops out at 2,147,483,647 ms, about 24.8 days.
	/// </summary>
	private int m_milliseconds;

	public int Count
	{
		get
		{
			return m_milliseconds;
		}
		set
		{
			m_milliseconds = value;
		}
	}

	public TimeSpanMilliseconds(TimeSpan span)
	{
		// Sub-millisecond ticks are dropped: 1.7 ms gives 1.
		m_milliseconds = (int)span.TotalMilliseconds;
	}

	public TimeSpanMilliseconds(int milliseconds)
	{
		m_milliseconds = milliseconds;
	}

	public TimeSpan ToTimeSpan()
	{
		return TimeSpan.FromMilliseconds(m_milliseconds);
	}

	public static implicit operator TimeSpan(TimeSpanMilliseconds span)
	{
		return TimeSpan.FromMilliseconds(span.m_milliseconds);
	}

	public static implicit operator TimeSpanMilliseconds(TimeSpan span)
	{
		TimeSpanMilliseconds result;
		TimeSpan timeSpan = span;
		result.m_milliseconds = (int)timeSpan.TotalMilliseconds;
		return result;
	}
}
