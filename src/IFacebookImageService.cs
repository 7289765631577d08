/*
 * Declares profile image requests by id or by name, each answered through a callback with a string
 * and a Texture2D.
 */
using UnityEngine;
using UnityEngine.Events;

public interface IFacebookImageService
{
	void RequestProfileImageForId(string facebookId, UnityAction<string, Texture2D> callback);
	void RequestProfileImageForName(string name, UnityAction<string, Texture2D> callback);
}
