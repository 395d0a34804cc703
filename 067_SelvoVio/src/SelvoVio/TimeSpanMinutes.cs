/*
 * Holds a whole number of minutes as an int and converts to and from TimeSpan through the
 * constructor, ToTimeSpan or the implicit operators.
 */
using System;

namespace SelvoVio;

public struct TimeSpanMinutes
{
	private int m_minutes;

	public int Count
	{
		get
		{
			return m_minutes;
		}
		set
		{
			m_minutes = value;
		}
	}

	public TimeSpanMinutes(TimeSpan span)
	{
		// Truncates toward zero: 150 seconds gives 2 minutes, and converting back gives 120
		// seconds.
		m_minutes = (int)span.TotalMinutes;
	}

	public TimeSpanMinutes(int minutes)
	{
		m_minutes = minutes;
	}

	public TimeSpan ToTimeSpan()
	{
		return TimeSpan.FromMinutes(m_minutes);
	}

	public static implicit operator TimeSpan(TimeSpanMinutes span)
	{
		return TimeSpan.FromMinutes(span.m_minutes);
	}

	public static implicit operator TimeSpanMinutes(TimeSpan span)
	{
		TimeSpanMinutes result;
		TimeSpan timeSpan = span;
		result.m_minutes = (int)timeSpan.TotalMinutes;
		return result;
	}
}
