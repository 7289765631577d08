/// <summary>
/// Declares an equality check between two trigger parameter objects typed by this interface.
/// </summary>
public interface IDialogTriggerParamsVO
{
	bool Equals(IDialogTriggerParamsVO param);
}
