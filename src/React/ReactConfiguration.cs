/*
 * Declares a Unity component whose Start callback does nothing.
 */
using UnityEngine;

namespace React
{
	public class ReactConfiguration : MonoBehaviour
	{
		void Start ()
		{
		}
	}
}
