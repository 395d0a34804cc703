/*
 * Holds a whole number of seconds as an int and converts to and from TimeSpan through the
 * constructor, ToTimeSpan or the implicit operators.
 */
using System;

namespace SelvoVio;

public struct TimeSpanSeconds
{
	private int m_seconds;

	public int Count
	{
		get
		{
			return m_seconds;
		}
		set
		{
			m_seconds = value;
		}
	}

	public TimeSpanSeconds(TimeSpan span)
	{
		// Truncates toward zero: 2.9 seconds gives 2, and -2.9 gives -2.
		m_seconds = (int)span.TotalSeconds;
	}

	public TimeSpanSeconds(int seconds)
	{
		m_seconds = seconds;
	}

	public TimeSpan ToTimeSpan()
	{
		return TimeSpan.FromSeconds(m_seconds);
	}

	public static implicit operator TimeSpan(TimeSpanSeconds span)
	{
		return TimeSpan.FromSeconds(span.m_seconds);
	}

	public static implicit operator TimeSpanSeconds(TimeSpan span)
	{
		TimeSpanSeconds result;
		TimeSpan timeSpan = span;
		result.m_seconds = (int)timeSpan.TotalSeconds;
		return result;
	}
}
