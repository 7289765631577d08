/*
 * Plain data holder for a friend's level, image and name on the map.
 */
using UnityEngine;

public class FriendOnMapVO 
{
	public FriendOnMapVO()
	{

	}

	public int Level;
	public Texture2D Image;
	public string Name;
}
