using UnityEngine;
using System;

/// <summary>
/// Wall-clock helpers for the crafting, smithing and brewing timers and the saved-game list.
/// </summary>
public static class TimeFunctions
{
	static readonly DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Whole seconds since 1970-01-01 UTC.
	/// </summary>
	public static int GetUnixTimestamp()
	{
		return (int)(DateTime.UtcNow - unixEpoch).TotalSeconds;
	}

	/// <summary>
	/// Minutes and seconds left, e.g. 125 gives "2:05". A time already passed shows as "0:00".
	/// </summary>
	public static string GetMinsAndSecsFromSecs(int secs)
	{
		if(secs < 0)
		{
			secs = 0;
		}
		return (secs / 60).ToString() + ":" + (secs % 60).ToString("00");
	}

	/// <summary>
	/// The local date and time of a Unix timestamp, e.g. "2015-03-14 09:26".
	/// </summary>
	public static string GetReadableTimeFromUnixTime(int unixTime)
	{
		return unixEpoch.AddSeconds(unixTime).ToLocalTime().ToString("yyyy-MM-dd HH:mm");
	}
}
