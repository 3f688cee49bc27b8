/*
 * Converts between Unity Colors, color names and colon-separated RGB strings, using the list
 * stored under the hashed key "colors:color", whose entries have the form name:r:g:b with 0–255
 * components.
 */
using gtUnity;
using UnityEngine;

public static class ColorUtil
{
	public static string ConvertColorToColorName(Color color)
	{
		// The palette list is fetched again on every call and each entry is re-parsed, so edits to
		// the list take effect at once.
		gtUnity.Manager.SList list = gtVariableTable.ListManager.GetList(gtHelpers.Hash("colors:color"));
		for (int i = 0; i < list.numItems; i++)
		{
			string[] array = list[i].Split(new char[]
			{
				':'
			});
			// Each component is divided by 255 and alpha defaults to 1, so "x:255:0:0" gives (1,
			// 0, 0, 1); an input color with alpha below 1 never matches.
			Color paletteColor = new Color(int.Parse(array[1]) / 255f, int.Parse(array[2]) / 255f, int.Parse(array[3]) / 255f);
			if (color == paletteColor)
			{
				return array[0];
			}
		}
		return "none";
	}

	public static Color ConvertColorNameToColor(string colorName)
	{
		gtUnity.Manager.SList list = gtVariableTable.ListManager.GetList(gtHelpers.Hash("colors:color"));
		for (int i = 0; i < list.numItems; i++)
		{
			string[] array = list[i].Split(new char[]
			{
				':'
			});
			if (colorName == array[0])
			{
				return new Color(int.Parse(array[1]) / 255f, int.Parse(array[2]) / 255f, int.Parse(array[3]) / 255f);
			}
		}
		// (-1, -1, -1) lies outside the 0–1 range and is the not-found marker callers must test
		// for.
		return new Color(-1f, -1f, -1f);
	}

	public static Color ConvertRGBColorStringToColor(string rgb)
	{
		string[] array = rgb.Split(new char[]
		{
			':'
		});
		// Exactly three parts are required, so "255:0:0" is accepted, while "255:0" or "255:0:0:1"
		// return the marker.
		if (array.Length != 3)
		{
			return new Color(-1f, -1f, -1f);
		}
		return new Color(int.Parse(array[0]) / 255f, int.Parse(array[1]) / 255f, int.Parse(array[2]) / 255f);
	}
}
