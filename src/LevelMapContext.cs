using com.elroria.cyleNor;
using strange.extensions.context.impl;
using UnityEngine;

namespace com.elroria.puzzlerone.map.bootstrap
{
	/// <summary>
	/// The map scene's context, made after the main context, whose shared bindings it sees: the map's data and models,
	/// the map's views and their mediators, the level pick and the level start.
	/// </summary>
	public class LevelMapContext : MVCSContext
	{
		public LevelMapContext(MonoBehaviour view) : base(view)
		{
		}

		protected override void mapBindings()
		{
			// The map's data, its players and the player's progress on it
			injectionBinder.Bind<IEpisodesXMLParser>().To<EpisodesXMLParser>();
			injectionBinder.Bind<IEpisodesModel>().To<EpisodesModel>().ToSingleton();
			injectionBinder.Bind<LevelMapProgressHelper>().ToSingleton();
			injectionBinder.Bind<LevelMapPlayerModel>().ToSingleton();
			injectionBinder.Bind<GameStateHelper>().ToSingleton();
			injectionBinder.Bind<LevelMapCheatHelper>().ToSingleton();
			injectionBinder.Bind<AssetBundleHelper>().ToValue(((MonoBehaviour)contextView).gameObject.AddComponent<AssetBundleHelper>());

			// The map's views, the touches on it and the players' floaters
			injectionBinder.Bind<MapTouchedSignalSignal>().ToSingleton();
			injectionBinder.Bind<UpdatePlayerEntitiesMovementSignal>().ToSingleton();
			mediationBinder.Bind<MapView>().To<MapViewMediator>();
			mediationBinder.Bind<PlayersFloatersContainerView>().To<PlayersFloatersContainerViewMediator>();

			// A level picked on the map, and its start
			injectionBinder.Bind<ShowStartLevelDialogSignal>().ToSingleton();
			injectionBinder.Bind<RequestLevelStartSignal>().ToSingleton();
			commandBinder.Bind<ShowStartLevelDialogSignal>().To<ShowStartLevelDialogCommand>();
			commandBinder.Bind<RequestLevelStartSignal>().To<RequestLevelStartCommand>();
		}

		public override void Launch()
		{
			CyleNor.Log("Level map context launched", LogMessageType.UI);
		}
	}
}
