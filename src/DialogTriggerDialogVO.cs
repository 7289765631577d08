/// <summary>
/// One dialog of the dialog trigger definitions. Its callers use no member of it.
/// </summary>
public class DialogTriggerDialogVO
{
}
