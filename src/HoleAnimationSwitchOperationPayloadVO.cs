/// <summary>
/// Named by an operation factory member that no job reaches yet; no member is read.
/// </summary>
public class HoleAnimationSwitchOperationPayloadVO : IOperationPayload
{
}
