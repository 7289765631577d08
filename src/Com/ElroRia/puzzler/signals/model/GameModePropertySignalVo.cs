/*
 * Pairs a change type with a game mode. Both are set once in the constructor, because their
 * setters are private.
 */
namespace com.elroria.puzzler.signals.model
{
    /// <summary>
    /// The game mode change that GameModeChangeSignal carries.
    /// </summary>
    public class GameModePropertySignalVo
    {
        public GameModePropertySignalVo(PropertyChangeType changeType, EGameMode gameMode)
        {
            ChangeType = changeType;
            GameMode = gameMode;
        }

        public PropertyChangeType ChangeType { get; private set; }

        public EGameMode GameMode { get; private set; }
    }
}
