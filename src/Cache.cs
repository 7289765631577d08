using System.Collections.Generic;

/// <summary>
/// Items kept by key until the cache is cleared.
/// </summary>
public class Cache<T>
{
	private readonly Dictionary<string, T> items = new Dictionary<string, T>();

	public bool Contains(string key)
	{
		return items.ContainsKey(key);
	}

	public T Get(string key)
	{
		return items[key];
	}

	public void Add(string key, T item)
	{
		items[key] = item;
	}

	public void Clear()
	{
		items.Clear();
	}
}
