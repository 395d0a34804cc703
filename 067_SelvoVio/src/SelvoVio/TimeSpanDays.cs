/*
 * Holds a whole number of days as an int and converts to and from TimeSpan through the
 * constructor, ToTimeSpan or the implicit operators.
 */
using System;

namespace SelvoVio;

public struct TimeSpanDays
{
	private int _days;

	public int Count
	{
		get
		{
			return _days;
		}
		set
		{
			_days = value;
		}
	}

	public TimeSpanDays(TimeSpan span)
	{
		// The cast truncates toward zero: 36 hours gives 1 day, and converting back yields 24
		// hours.
		_days = (int)span.TotalDays;
	}

	public TimeSpanDays(int days)
	{
		_days = days;
	}

	public TimeSpan ToTimeSpan()
	{
		return TimeSpan.FromDays(_days);
	}

	public static implicit operator TimeSpan(TimeSpanDays span)
	{
		return TimeSpan.FromDays(span._days);
	}

	public static implicit operator TimeSpanDays(TimeSpan span)
	{
		TimeSpanDays result;
		TimeSpan timeSpan = span;
		result._days = (int)timeSpan.TotalDays;
		return result;
	}
}
