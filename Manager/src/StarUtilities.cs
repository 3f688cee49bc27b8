using System;
using System.Collections.Generic;
using System.Globalization;
using gtUnity;
using gtUnity.Manager;
using UnityEngine;

// Number and time formatting and the fame rules: fame ranks, fans for a fame, style bonuses.
// The ranks are the rows of the "fame_ranks" list: the fame that reaches the rank, the fans a
// player has at that fame, and the rank's name.
public static class StarUtilities
{
	public const uint k_SecondsInAnHour = 3600;

	public static List<string> FameRanksName
	{
		get
		{
			return ReadList("fame_ranks:name");
		}
	}

	/// <summary>
	/// Short form for big numbers, one decimal cut rather than rounded: 1250 gives "1.2K", 2000000
	/// gives "2M". Without shortThousands, numbers under a million keep all digits ("12,345").
	/// </summary>
	public static string FormatNumber(long number, bool shortThousands = true)
	{
		long size = Math.Abs(number);
		if (size >= 1000000000)
		{
			return ShortNumber(number, 1000000000, "B");
		}
		if (size >= 1000000)
		{
			return ShortNumber(number, 1000000, "M");
		}
		if (size >= 1000 && shortThousands)
		{
			return ShortNumber(number, 1000, "K");
		}
		return number.ToString("N0", CultureInfo.InvariantCulture);
	}

	private static string ShortNumber(long number, long unit, string suffix)
	{
		return (Math.Truncate(number * 10.0 / unit) / 10.0).ToString("0.#", CultureInfo.InvariantCulture) + suffix;
	}

	/// <summary>
	/// A duration as its hours, minutes and seconds, leaving out the zero parts: 5400 gives
	/// "1h 30m", 45 gives "45s".
	/// </summary>
	public static string GetTime(uint seconds)
	{
		uint hours = seconds / k_SecondsInAnHour;
		uint minutes = seconds % k_SecondsInAnHour / 60;
		uint rest = seconds % 60;
		List<string> parts = new List<string>();
		if (hours > 0)
		{
			parts.Add(hours + "h");
		}
		if (minutes > 0)
		{
			parts.Add(minutes + "m");
		}
		if (rest > 0 || parts.Count == 0)
		{
			parts.Add(rest + "s");
		}
		return string.Join(" ", parts.ToArray());
	}

	/// <summary>
	/// The next rank to reach: the first rank needing more fame than fame, or the top rank once
	/// every rank is reached.
	/// </summary>
	public static int GetNextFameRankIndex(float fame)
	{
		List<float> rankFame = ReadFloats("fame_ranks:fame");
		for (int i = 0; i < rankFame.Count; i++)
		{
			if (fame < rankFame[i])
			{
				return i;
			}
		}
		return Mathf.Max(0, rankFame.Count - 1);
	}

	/// <summary>
	/// Fans grow with fame along the rank rows, linearly between two ranks and beyond the top rank
	/// at the slope of the last two; no fame has no fans.
	/// </summary>
	public static int GetNumFans(float fame)
	{
		List<float> rankFame = ReadFloats("fame_ranks:fame");
		List<float> rankFans = ReadFloats("fame_ranks:fans");
		int count = Mathf.Min(rankFame.Count, rankFans.Count);
		if (fame <= 0f || count == 0)
		{
			return 0;
		}
		float lowFame = 0f;
		float lowFans = 0f;
		int i = 0;
		while (i < count - 1 && fame > rankFame[i])
		{
			lowFame = rankFame[i];
			lowFans = rankFans[i];
			i++;
		}
		float highFame = rankFame[i];
		float highFans = rankFans[i];
		if (highFame <= lowFame)
		{
			return (int)highFans;
		}
		double fans = lowFans + (double)(fame - lowFame) * (highFans - lowFans) / (highFame - lowFame);
		return (int)Math.Min(fans, int.MaxValue);
	}

	// The fame actually added: a loss never takes fame below zero.
	public static float FameAddAmount(float currentFame, float addedFame)
	{
		return Mathf.Max(addedFame, -currentFame);
	}

	// Style bonuses of an NPC, one per style level: each pays the designer value "StyleMod<level>"
	// once the NPC's style has reached that level, so the five add up as style grows.
	public static float Get30StyleMod(float style)
	{
		return StyleMod(style, 30);
	}

	public static float Get120StyleMod(float style)
	{
		return StyleMod(style, 120);
	}

	public static float Get300StyleMod(float style)
	{
		return StyleMod(style, 300);
	}

	public static float Get700StyleMod(float style)
	{
		return StyleMod(style, 700);
	}

	public static float Get1200StyleMod(float style)
	{
		return StyleMod(style, 1200);
	}

	private static float StyleMod(float style, int level)
	{
		return (style >= level) ? DesignVariables.GetValue<float>("StyleMod" + level, 0f) : 0f;
	}

	private static List<string> ReadList(string name)
	{
		SList list = gtVariableTable.ListManager.GetList(gtHelpers.Hash(name));
		return (list == null) ? new List<string>() : new List<string>(list.items);
	}

	private static List<float> ReadFloats(string name)
	{
		return ReadList(name).ConvertAll(item => float.Parse(item, CultureInfo.InvariantCulture));
	}

	// Logs the player's fame, fans and rank under the heading, to follow fame changes.
	public static void PrintFameValues(string heading)
	{
		float fame = StarPlayerInfo.Instance.m_CurFame;
		gtLogger.Log(string.Format("{0}: fame {1}, fans {2}, next rank {3}", heading, fame, GetNumFans(fame), GetNextFameRankIndex(fame)));
	}
}
