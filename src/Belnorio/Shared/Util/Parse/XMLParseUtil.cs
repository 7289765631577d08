using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace Belnorio.Shared.Util.Parse
{
	/// <summary>
	/// Reads typed values from XML attributes. Numbers use the invariant culture; enums are matched by name.
	/// </summary>
	public static class XMLParseUtil
	{
		/// <summary>
		/// The attribute's value as T, or defaultValue when the attribute is absent. A value that does not
		/// convert throws.
		/// </summary>
		public static T GetAttribute<T>(XElement source, string name, T defaultValue)
		{
			XAttribute attribute = source.Attribute(name);
			return attribute != null ? Convert<T>(attribute.Value) : defaultValue;
		}

		/// <summary>
		/// The attribute's comma-separated values as a list; empty when the attribute is absent.
		/// </summary>
		public static List<T> GetList<T>(XElement source, string name)
		{
			var result = new List<T>();
			string value = GetAttribute<string>(source, name, null);
			if (!string.IsNullOrEmpty(value))
			{
				foreach (string item in value.Split(','))
				{
					result.Add(Convert<T>(item.Trim()));
				}
			}
			return result;
		}

		private static T Convert<T>(string value)
		{
			if (typeof(T).IsEnum)
			{
				return (T) Enum.Parse(typeof(T), value);
			}
			return (T) System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}
	}
}
