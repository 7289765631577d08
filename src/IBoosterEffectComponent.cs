using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lifecycle of a booster effect: SetupEffect, then PlayEffect, then Cleanup.
/// </summary>
public interface IBoosterEffectComponent
{
	/// <summary>
	/// Each delay belongs to the tile position at the same index in AffectedTilePositions.
	/// </summary>
	List<float> AffectedTileDelays { get; set; }
	List<BoardPositionVO> AffectedTilePositions { get; set; }

	int OriginColum { get; set; }
	int OriginRow { get; set; }

	// called on a new scene and is used to initialize stuff
	void SetupEffect();

	// called when the actual effect should be played on the stage
	void PlayEffect();

	// called when the scene should be "cleaned up" e.g. effect parameters are being reset
	void Cleanup();
}
