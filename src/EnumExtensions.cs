using System;
using System.Reflection;

/// <summary>
/// The attribute an enum value is marked with.
/// </summary>
public static class EnumExtensions
{
	public static T GetAttribute<T>(this Enum value) where T : Attribute
	{
		return value.GetType().GetField(value.ToString()).GetCustomAttribute<T>();
	}
}
