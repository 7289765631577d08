/// <summary>
/// Running this command does no work, since its sequence body is empty.
/// </summary>
public class FacebookReadPermissionsSubSeq : SequenceCommand {

    protected override void ExecuteSequence ()
    {
    }
}
