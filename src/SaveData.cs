using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// セーブデータ。The saved key/value pairs as one string ("key=value&amp;..." with both sides
/// escaped, so any text round-trips), kept in PlayerPrefs and sent when data is transferred.
/// </summary>
public static class SaveData
{
	public const string Key = "SaveData";

	public static string GetSaveString()
	{
		return string.Join("&", CommonParameter.Instance.data.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
	}

	public static Dictionary<string, string> GetSaveDic(string saveString)
	{
		return saveString.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('='))
			.ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p[1]));
	}
}
