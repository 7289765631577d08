using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// Refreshes the map after the game state changed under it: the map scene is loaded again, and its context builds the
/// map, its markers and floaters from the new state.
/// </summary>
public class RefreshMapCommand : Command
{
	public override void Execute()
	{
		CyleNor.Log("Map refreshed", LogMessageType.UI);
		SceneLoader.Instance.LoadScene(SceneLoader.Scene.MAP);
	}
}
