/*
 * Declares an empty Unity component with no fields or behaviour.
 */
using UnityEngine;

namespace React
{
	public class Move : MonoBehaviour
	{
	}
}
