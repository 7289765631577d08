using com.elroria.cyleNor;
using UnityEngine;

namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// A child of the UI root holding windows. An exclusive layer shows one window at a time (the manager closes the
	/// others); a layer takes windows without a name only where it allows anonymous ones.
	/// </summary>
	public class Layer : MonoBehaviour, ILayer
	{
		internal bool Exclusive;
		internal bool AllowAnonymous;

		public Vector2 Center
		{
			get { return new Vector2(Screen.width / 2f, Screen.height / 2f); }
		}

		public void AddAnonymous(GameObject go)
		{
			if (!AllowAnonymous)
			{
				CyleNor.LogError("Layer " + name + " takes no anonymous window: " + go.name, LogMessageType.UI_SYSTEM);
				return;
			}
			go.transform.SetParent(transform, false);
		}

		public void Add(string name, GameObject go)
		{
			go.name = name;
			go.transform.SetParent(transform, false);
		}
	}
}
