using UnityEngine;

namespace Com.ElroRia.CasualUI
{	
	/// <summary>
	/// A layer holds UI GameObjects; Center gives the layer's centre point for positioning content
	/// on it.
	/// </summary>
	public interface ILayer
	{
		Vector2 Center{get;}

		/// <summary>
		/// Adds the gameObject to the Layer
		/// </summary>
		/// <param name="go">Go.</param>
		void AddAnonymous (GameObject go);
		
		/// <summary>
		/// Adds the gameObject to the Layer with the assigned name to look up the gameObject in the future.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="go">Go.</param>
		void Add (string name, GameObject go);
	}
}
