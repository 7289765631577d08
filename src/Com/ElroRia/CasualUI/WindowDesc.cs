using System.Collections.Generic;

namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// Describes a window: its name, the layer it opens in, the prefab of its content, the window template around it
	/// (null for the default one), whether it blocks the input below it, and its actions.
	/// </summary>
	public class WindowDesc
	{
		public string Name;
		public string Layer;
		public string PrefabPath;
		public string Template;
		public bool IsModal;
		public List<ActionDesc> Actions = new List<ActionDesc>();
	}
}
