/*
 * Holds a whole number of hours as an int and converts to and from TimeSpan through the
 * constructor, ToTimeSpan or the implicit operators.
 */
using System;

namespace SelvoVio;

public struct TimeSpanHours
{
	private int m_hours;

	public int Count
	{
		get
		{
			return m_hours;
		}
		set
		{
			m_hours = value;
		}
	}

	public TimeSpanHours(TimeSpan span)
	{
		// Truncates toward zero: 90 minutes gives 1 hour, and -90 minutes gives -1.
		m_hours = (int)span.TotalHours;
	}

	public TimeSpanHours(int hours)
	{
		m_hours = hours;
	}

	public TimeSpan ToTimeSpan()
	{
		return TimeSpan.FromHours(m_hours);
	}

	public static implicit operator TimeSpan(TimeSpanHours span)
	{
		return TimeSpan.FromHours(span.m_hours);
	}

	public static implicit operator TimeSpanHours(TimeSpan span)
	{
		TimeSpanHours result;
		TimeSpan timeSpan = span;
		result.m_hours = (int)timeSpan.TotalHours;
		return result;
	}
}
