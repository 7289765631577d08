using strange.extensions.signal.impl;

namespace com.elroria.puzzler.signals.model
{
    /// <summary>
    /// Asks for a change of the game mode (online or offline).
    /// </summary>
    public class GameModeChangeSignal : Signal<GameModePropertySignalVo>
    {
    }
}
