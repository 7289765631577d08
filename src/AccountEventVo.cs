/// <summary>
/// Bundles an account event kind with its error message for account tracking.
/// </summary>
public class AccountEventVo
{
    public EAccountEvent AccountEvent;
    public string ErrrorMessage;

    public AccountEventVo(EAccountEvent accountEvent, string errrorMessage)
    {
        AccountEvent = accountEvent;
        ErrrorMessage = errrorMessage;
    }
}
