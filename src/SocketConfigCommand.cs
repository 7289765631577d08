using System;
using com.elroria.puzzler.signals.model;
using com.elroria.puzzlerone.common.startup.commands;
using Core;
using Core.Net;
using CoreCommands = Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands.CoreCommands;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

/// <summary>
/// Joins the game to the Core network module. It waits until Modularity has the module ready, then binds the socket
/// service, maps the connection commands, the request queue and the response routing, and raises the socket's events
/// as the connection signals.
/// </summary>
class SocketConfigCommand : BaseConfigCommand
{
	private const int RequestTimeoutSeconds = 10;
	private const int PingTimeoutSeconds = 5;

	public override void Execute()
	{
		Retain();
		Modularity.AddOnReadyCallback(() =>
		{
			base.Execute();
			Release();
		});
	}

	protected override void MapInjectorBindings()
	{
		injectionBinder.Bind<ISocketService>().ToValue(Modularity.GetService<ISocketService>()).CrossContext();
		injectionBinder.Bind<IConnectionModel>().ToValue(new ConnectionModel
		{
			Host = EnvironmentConstants.GameServerAddressIp,
			Port = EnvironmentConstants.GameServerAddressPort
		}).CrossContext();
		injectionBinder.Bind<IServerCommandModel>().To<ServerCommandModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<IServerCoreCommandModel>().To<ServerCoreCommandModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<IRequestMessageModel>().To<RequestMessageModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<RequestServerMessageModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<LockSystemModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<ICacheService>().To<CacheService>().ToSingleton().CrossContext();
		injectionBinder.Bind<SequenceConfigManager>().ToSingleton().CrossContext();
		injectionBinder.Bind<ServerPingManager>().ToSingleton().CrossContext();
		foreach (Type signal in new[]
		{
			typeof(ConnectToServerSignal), typeof(DisconnectFromServerSignal), typeof(ReconnectServerSignal),
			typeof(ConnectedSignal), typeof(ConnectionFailedSignal), typeof(ConnectionLostSignal),
			typeof(MessageReceivedSignal), typeof(SendServerMessageSignal),
			typeof(ServerResponseSignal), typeof(LocksUpdatedSignal), typeof(OfflineBatchRequestSignal),
			typeof(GameModeChangeSignal), typeof(PingRequestSignal),
			typeof(PushGameStateRequestSignal), typeof(StartLevelRequestSignal), typeof(FinishLevelRequestSignal),
			typeof(AutoRegisterRequestSignal), typeof(PlayerTestCaseInfoRequestSignal)
		})
		{
			injectionBinder.Bind(signal).ToSingleton().CrossContext();
		}
	}

	protected override void MapCommandBindings()
	{
		commandBinder.Bind<ConnectToServerSignal>().To<ConnectToServerCommand>();
		commandBinder.Bind<DisconnectFromServerSignal>().To<DisconnectFromServerCommand>();
		commandBinder.Bind<ReconnectServerSignal>().To<ReconnectServerCommand>();
		commandBinder.Bind<ConnectedSignal>().To<ConnectedCommand>();
		commandBinder.Bind<ConnectionLostSignal>().To<ConnectionLostCommand>();
		commandBinder.Bind<MessageReceivedSignal>().To<MessageReceivedCommand>();
		commandBinder.Bind<SendServerMessageSignal>().To<SendServerMessageCommand>();

		IRequestMessageModel requestMessageModel = injectionBinder.GetInstance<IRequestMessageModel>();
		requestMessageModel.Register<AutoRegisterRequestSignal, AutoRegisterRequestMessageCommand>(
			new RequestMessageConditionsVO { Timeout = RequestTimeoutSeconds });
		requestMessageModel.Register<PingRequestSignal, PingRequestMessageCommand>(
			new RequestMessageConditionsVO { Timeout = PingTimeoutSeconds });
		requestMessageModel.Register<PushGameStateRequestSignal, PushGameStateRequestMessageCommand>(
			new RequestMessageConditionsVO { Timeout = RequestTimeoutSeconds, ResponseCommand = typeof(PushGameStateFailHandlerCommand) });
		requestMessageModel.Register<StartLevelRequestSignal, StartLevelRequestMessageCommand>(
			new RequestMessageConditionsVO { Timeout = RequestTimeoutSeconds });
		requestMessageModel.Register<FinishLevelRequestSignal, FinishLevelRequestMessageCommand>(
			new RequestMessageConditionsVO { Timeout = RequestTimeoutSeconds });
		requestMessageModel.Register<PlayerTestCaseInfoRequestSignal, PlayerTestCaseInfoRequestMessageCommand>(
			new RequestMessageConditionsVO { Timeout = RequestTimeoutSeconds });

		RegisterResponse<AutoRegisterResponseHandlerCommand>(CoreCommands.AUTOREGISTER);
		RegisterResponse<PingResponseHandlerCommand>(CoreCommands.PING);
		RegisterResponse<PushGameStateResponseHandlerCommand>(CoreCommands.PUSH_GAME_STATE);
		RegisterResponse<PlayerTestCaseInfoResponseHandlerCommand>(CoreCommands.PLAYER_TEST_CASE_INFO);
		RegisterGameResponse<StartLevelResponseHandlerCommand>(GameCommands.START_LEVEL);
		RegisterGameResponse<FinishLevelResponseHandlerCommand>(GameCommands.FINISH_LEVEL);

		RaiseSocketEvents(injectionBinder.GetInstance<ISocketService>());
	}

	/// <summary>
	/// Routes the responses with the given core command id to the handler command T.
	/// </summary>
	private void RegisterResponse<T>(CoreCommands command)
	{
		var signal = new ReceiveServerMessageSignal();
		commandBinder.Bind(signal).To<T>();
		injectionBinder.GetInstance<IServerCoreCommandModel>().RegisterSignal(command, signal);
	}

	/// <summary>
	/// Routes the responses with the given game command id to the handler command T.
	/// </summary>
	private void RegisterGameResponse<T>(GameCommands command)
	{
		var signal = new ReceiveServerMessageSignal();
		commandBinder.Bind(signal).To<T>();
		injectionBinder.GetInstance<IServerCommandModel>().RegisterSignal(command, signal);
	}

	private void RaiseSocketEvents(ISocketService socketService)
	{
		var connectionFailedSignal = injectionBinder.GetInstance<ConnectionFailedSignal>();
		var trackNetworkConnectionErrorSignal = injectionBinder.GetInstance<TrackNetworkConnectionErrorSignal>();
		socketService.OnConnectedHandler += injectionBinder.GetInstance<ConnectedSignal>().Dispatch;
		socketService.OnConnectionLostHandler += injectionBinder.GetInstance<ConnectionLostSignal>().Dispatch;
		socketService.OnMessageReceivedHandler += injectionBinder.GetInstance<MessageReceivedSignal>().Dispatch;
		socketService.OnConnectionFailedHandler += error =>
		{
			connectionFailedSignal.Dispatch(error);
			trackNetworkConnectionErrorSignal.Dispatch(error, Environment.StackTrace);
		};
	}
}
