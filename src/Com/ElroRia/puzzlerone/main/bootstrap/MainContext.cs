using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.config;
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
				.To<LocalProtoConfigCommand>()
				.To<LoadSessionDataCommand>()
				.To<LoadPlayerDataCommand>()
				.To<SocketConfigCommand>()
				.To<StartServerConnectionCommand>()
				.InSequence()
				.Once();
		}

		public override void Launch()
		{
			CyleNor.Log("Main context launched", LogMessageType.STARTUP);
			injectionBinder.GetInstance<StartSignal>().Dispatch();
		}
	}
}
