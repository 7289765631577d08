/// <summary>
/// Holds an uncaught exception's name and stack trace for the tracking signal.
/// </summary>
public class UncaughtExceptionEventVo
{
    public UncaughtExceptionEventVo()
    {
    }
    
    public string ExceptionName { get; set; }
    public string StackTrace { get; set; }        
}
