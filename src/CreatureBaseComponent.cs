using UnityEngine;

/// <summary>
/// The root component of a creature's prefab: its largest scale held upright, and whether it turns and scales itself
/// when the screen turns. FaceCamera turns it to the main camera.
/// </summary>
public class CreatureBaseComponent : MonoBehaviour
{
	public float MaxScalePortrait = 1f;
	public bool ShouldAdjustZRotation = true;
	public bool ShouldScaleOnScreenChange = true;

	public void FaceCamera()
	{
		transform.rotation = Camera.main.transform.rotation;
	}
}
