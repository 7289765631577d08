using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.config;
using com.elroria.puzzlerone.common.fileLoading.controller;
using com.elroria.puzzlerone.common.fileLoading.model;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using com.elroria.puzzlerone.common.startup.commands;
using strange.extensions.context.impl;
using UnityEngine;

namespace com.elroria.puzzlerone.main.bootstrap
{
	/// <summary>
	/// The game's first context: its bindings are shared with the scene contexts made after it. Launch dispatches
	/// StartSignal, which runs the startup commands in sequence.
	/// </summary>
	public class MainContext : MVCSContext
	{
		public MainContext(MonoBehaviour view) : base(view)
		{
		}

		protected override void mapBindings()
		{
			injectionBinder.Bind<StartSignal>().ToSingleton();
			// Gameplay definitions
			injectionBinder.Bind<BoardBalancingModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<BalancingGameSettingsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<IBalancingDefinitionsParser>().To<BalancingDefinitionsParser>();
			injectionBinder.Bind<IBalancingSwitchFeedbackCategoryParser>().To<BalancingSwitchFeedbackCategoryParser>();
			injectionBinder.Bind<IBalancingMatchesParser>().To<BalancingMatchesParser>();
			injectionBinder.Bind<IBalancingEffectsParser>().To<BalancingEffectsParser>();
			injectionBinder.Bind<IBalancingTargetingParser>().To<BalancingTargetingParser>();
			injectionBinder.Bind<IBalancingGameSettingsParser>().To<BalancingGameSettingsParser>();

			// The player's data and the device's, which the server requests carry
			injectionBinder.Bind<ISessionModel>().To<SessionModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<IPlayerDataModel>().To<PlayerDataModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<PlayerDataModelUpdatedSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<IFacebookUserModel>().To<FacebookUserModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<IFacebookAuthModel>().To<FacebookAuthModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<IDeviceInfoModelSetter>().To<DeviceInfoModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<BasicSharedEnvironmentGlobals>().ToSingleton().CrossContext();
			injectionBinder.Bind<GameStateModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<SaveSessionDataSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<ResetApplicationDataSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<SaveSessionDataSignal>().To<SaveSessionDataCommand>();
			commandBinder.Bind<ResetApplicationDataSignal>().To<ResetApplicationDataCommand>();

			commandBinder.Bind<StartSignal>()
				.To<FileConfigCommand>()
				.To<InitUICommand>()
				.To<LoadDefinitionsCommand>()
				.To<LocalProtoConfigCommand>()
				.To<LoadSessionDataCommand>()
				.To<LoadPlayerDataCommand>()
				.To<SocketConfigCommand>()
				.To<StartServerConnectionCommand>()
				.To<StartPaymentCommand>()
				.To<InitFileLoadingSystemCommand>()
				.InSequence()
				.Once();

			// Tracking: the track signals, dispatched in every context, send their Splunk events
			injectionBinder.Bind<ISplunkService>().To<SplunkService>().ToSingleton().CrossContext();
			injectionBinder.Bind<TrackAccountSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<TrackAccountSignal>().To<TrackAccountCommand>();
			injectionBinder.Bind<TrackAssetBundleSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<TrackAssetBundleSignal>().To<TrackAssetBundleCommand>();
			injectionBinder.Bind<TrackFacebookLoginSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<TrackFacebookLoginSignal>().To<TrackFacebookLoginCommand>();
			injectionBinder.Bind<TrackFacebookRequestSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<TrackFacebookRequestSignal>().To<TrackFacebookRequestCommand>();
			injectionBinder.Bind<TrackGamePlayEventSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<TrackGamePlayEventSignal>().To<TrackGamePlayCommand>();
			injectionBinder.Bind<TrackNetworkConnectionErrorSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<TrackNetworkConnectionErrorSignal>().To<TrackNetworkConnectionErrorCommand>();
			injectionBinder.Bind<TrackStartupLoadingSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<TrackStartupLoadingSignal>().To<TrackStartupLoadingCommand>();
			injectionBinder.Bind<TrackVersionCheckErrorSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<TrackVersionCheckErrorSignal>().To<TrackVersionCheckErrorCommand>();

			// File loading: the bundle version index and manifest, file requests by priority, the asset bundles, resources
			injectionBinder.Bind<IFileDataModel>().To<FileDataModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<IAssetBundleModel>().To<AssetBundleModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<FileRequestSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<PredownloadAssetBundlesSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<FileRequestSignal>().To<FileRequestCommand>();
			commandBinder.Bind<PredownloadAssetBundlesSignal>().To<PredownloadAssetBundlesCommand>();
			injectionBinder.Bind<IResourcesService>().To<ResourcesService>().ToSingleton().CrossContext();

			// Facebook: the login sequence, the login service filling the auth, user and friends models, the
			// connection signals the map listens to, and the life request to friends
			injectionBinder.Bind<IFriendsModel>().To<FriendsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<IFacebookLoginService>().To<FacebookLoginService>().ToSingleton().CrossContext();
			injectionBinder.Bind<ConnectFacebookSuccessSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<DisconnectFacebookSuccessSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<FBSendLifeRequestSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<FacebookLoginSignal>().To<FacebookLoginSeq>().To<FacebookReadPermissionsSubSeq>().InSequence();
			commandBinder.Bind<FBSendLifeRequestSignal>().To<FBSendLifeRequestCommand>();

			// Board scene: the level picked on the map, which the board scene's context plays; the creatures, the tutorial
			injectionBinder.Bind<ClientGameStateModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<BalancingCreatureModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<CreatureInventoryModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<TutorialModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<IBalancingCreaturesParser>().To<BalancingCreaturesParser>();

			// Level map: the map scene's context binds the map; shared with the other scenes are the map's levels, its
			// refresh, the game mode, the game state's updates (the creatures its completed levels unlock) and the check,
			// after a level, of the friends beaten or passed
			injectionBinder.Bind<ILevelMapBalancingXMLParser>().To<LevelMapBalancingXMLParser>();
			injectionBinder.Bind<ILevelMapBackgroundXMLParser>().To<LevelMapBackgroundXMLParser>();
			injectionBinder.Bind<LevelMapLayoutModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<RefreshMapSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<RefreshMapSignal>().To<RefreshMapCommand>();
			injectionBinder.Bind<IGameModeModel>().To<GameModeModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<GameStateModelUpdatedSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<GameStateModelUpdatedSignal>().To<AddUnlockedCreaturesCommand>();
			injectionBinder.Bind<FriendUpdateCheckBeatenSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<FriendUpdateCheckPassedSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<FriendUpdateCheckBeatenSignal>().To<FriendUpdateCheckBeatenCommand>();
			commandBinder.Bind<FriendUpdateCheckPassedSignal>().To<FriendUpdateCheckPassedCommand>();

			// Split runs: the player's test in each active split run, asked of the server and cached; each test starts with
			// its scenario's command
			injectionBinder.Bind<ISplitrunCacheService>().To<SplitrunCacheService>().ToSingleton().CrossContext();
			injectionBinder.Bind<SplitrunModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<RequestSplitrunDataSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<StartSplitrunTestSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<SplitrunInitializationFinishedSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<RequestSplitrunDataSignal>().To<RequestSplitrunDataCommand>();
			commandBinder.Bind<StartSplitrunTestSignal>().To<StartSplitrunTestCommand>();

			// Tutorial dialogs: the board's tutorial shows a step's dialog in the UI; its button and its hiding are signalled
			injectionBinder.Bind<TutorialDialogButtonTriggeredSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<TutorialHideDialogTriggeredSignal>().ToSingleton().CrossContext();
			mediationBinder.Bind<TutorialDialog>().To<TutorialDialogMediator>();

			// Finish a level: the win floater, whose content reads the board's models, shared by the board's context
			mediationBinder.Bind<WinLevelFloaterContent>().To<WinLevelFloaterContentMediator>();

			// UI: dialogs open and close through the CasualUI manager; their views' mediators
			injectionBinder.Bind<OpenDialogSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<CloseDialogSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<OpenDialogSignal>().To<OpenDialogCommand>();
			commandBinder.Bind<CloseDialogSignal>().To<CloseDialogCommand>();
			mediationBinder.Bind<ConnectionLostDialog>().ToAbstraction<IConnectionLostDialog>().To<ConnectionLostDialogMediator>();
			mediationBinder.Bind<AndroidReadWritePermissionDialog>().ToAbstraction<IAndroidReadWritePermissionDialog>()
				.To<AndroidReadWritePermissionDialogMediator>();
		}

		public override void Launch()
		{
			CyleNor.Log("Main context launched", LogMessageType.STARTUP);
			injectionBinder.GetInstance<StartSignal>().Dispatch();
		}
	}
}
