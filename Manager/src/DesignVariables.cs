using System;
using System.Globalization;
using gtUnity;

// Designer tuning values: each is a column of the "designer_variables" list, read from its first
// row. A value that is missing or does not read as T gives the caller's default.
public static class DesignVariables
{
	public static T GetValue<T>(string name, T defaultValue)
	{
		string value = gtVariableTable.ListManager.GetItemAtIndex("designer_variables:" + name, 0);
		if (string.IsNullOrEmpty(value))
		{
			return defaultValue;
		}
		try
		{
			return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}
		catch (FormatException)
		{
			return defaultValue;
		}
	}
}
