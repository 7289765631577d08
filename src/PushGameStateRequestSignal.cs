/*
 * StrangeIoC signal whose payload is one GameState object to push onward.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using strange.extensions.signal.impl;

public class PushGameStateRequestSignal : Signal<GameState>
{
}
