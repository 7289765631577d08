using System.Collections.Generic;

/// <summary>
/// Game settings by name, read from the gameplay definitions.
/// </summary>
public class BalancingGameSettingsModel
{
	private readonly Dictionary<string, float> _properties = new Dictionary<string, float>();

	/// <summary>
	/// Adds the settings; a name already held takes the new value.
	/// </summary>
	public void AddProperties(Dictionary<string, float> properties)
	{
		foreach (KeyValuePair<string, float> property in properties)
		{
			_properties[property.Key] = property.Value;
		}
	}

	/// <summary>
	/// The setting cut to an int, or defaultValue when it is not set.
	/// </summary>
	public int GetIntProperty(string name, int defaultValue)
	{
		float value;
		return _properties.TryGetValue(name, out value) ? (int) value : defaultValue;
	}
}
