    /*
     * Defines audio helpers: a record pairing an AudioSource with the time it becomes free,
     * ordered by that time, and an asset that indexes named clips by name when enabled.
     */
    using System;
    using UnityEngine;
using System.Collections.Generic;

namespace React
{
	public class FreeAudioSource : IComparable<FreeAudioSource>
	{
		public AudioSource source;
		public float freeAtTime = 0;

		#region IComparable<FreeAudioSource> implementation

		public int CompareTo (FreeAudioSource other)
		{
			return freeAtTime.CompareTo (other.freeAtTime);
		}

		#endregion
	}

	[CreateAssetMenu]
	public class SoundBank : ScriptableObject
	{
		public NamedSound[] sounds;

		private Dictionary<string, NamedSound> _sounds = new Dictionary<string, NamedSound>();

		private void OnEnable()
		{
			_sounds.Clear();
			foreach (var sound in sounds)
			{
				// A later entry with a duplicate name overwrites the earlier one.
				_sounds[sound.name] = sound;
			}
		}

		public NamedSound this[string name]
		{
			// Unknown names throw KeyNotFoundException.
			get { return _sounds[name]; }
		}
	}

	[Serializable]
	public class NamedSound
	{
		public string name;
		public AudioClip clip;
	}


}
