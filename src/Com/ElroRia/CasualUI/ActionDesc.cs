namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// Describes an action of a window: the name the content looks it up by, and the prefab it is made from.
	/// </summary>
	public class ActionDesc
	{
		public string Name;
		public string PrefabPath;

		public ActionDesc(string name, string prefabPath)
		{
			Name = name;
			PrefabPath = prefabPath;
		}
	}
}
