using strange.extensions.command.impl;

/// <summary>
/// A step of one of the game's sequences, run as a command: executing it runs ExecuteSequence.
/// </summary>
public abstract class SequenceCommand : Command
{
	public override void Execute()
	{
		ExecuteSequence();
	}

	protected abstract void ExecuteSequence();
}
