/// <summary>
/// Status of an automated test run: Success, Failure, or still Testing.
/// </summary>
public enum AutoTestStatusType
{
    Success,
    Failure,
    Testing
}
