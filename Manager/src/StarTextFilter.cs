using System;
using System.Text;
using gtUnity;
using gtUnity.Manager;

// Player-typed text (guild names, album captions) checked against the words of the "text_filter"
// list, ignoring case; a word is caught anywhere in the text, also inside a longer word.
public static class StarTextFilter
{
	public static bool containsFilterText(string text)
	{
		return FilterText(text) != text;
	}

	// Each filtered word is starred out letter for letter: "a BAD day" gives "a *** day".
	public static string FilterText(string text)
	{
		SList words = gtVariableTable.ListManager.GetList(gtHelpers.Hash("text_filter:word"));
		if (string.IsNullOrEmpty(text) || words == null)
		{
			return text;
		}
		StringBuilder filtered = new StringBuilder(text);
		for (int i = 0; i < words.numItems; i++)
		{
			string word = words[i];
			if (word.Length == 0)
			{
				continue;
			}
			for (int at = text.IndexOf(word, StringComparison.OrdinalIgnoreCase); at >= 0; at = text.IndexOf(word, at + 1, StringComparison.OrdinalIgnoreCase))
			{
				for (int c = at; c < at + word.Length; c++)
				{
					filtered[c] = '*';
				}
			}
		}
		return filtered.ToString();
	}
}
