using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's texts, read from the key=text lines of the resource Localization/texts. A key without a text comes back
/// as itself; arguments fill the text's {0}, {1}... places.
/// </summary>
public static class Localize
{
	private const string TextsPath = "Localization/texts";

	private static Dictionary<string, string> _texts;

	public static string Text(string key, params object[] args)
	{
		if (_texts == null) _texts = Load();
		string text;
		if (!_texts.TryGetValue(key, out text)) return key;
		return args == null || args.Length == 0 ? text : string.Format(text, args);
	}

	private static Dictionary<string, string> Load()
	{
		Dictionary<string, string> texts = new Dictionary<string, string>();
		TextAsset asset = Resources.Load<TextAsset>(TextsPath);
		foreach (string line in asset.text.Split('\n'))
		{
			int split = line.IndexOf('=');
			if (split > 0) texts[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
		}
		return texts;
	}
}
