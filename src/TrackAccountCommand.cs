/*
 * Builds an account tracking event from the injected AccountEventVo after the base fields are
 * filled, using the fixed EventId 7000 and copying the error message.
 */
using strange.extensions.command.impl;

public class TrackAccountCommand : BaseSplunkTrackingCommand<AccountSplunkEvent>
{
    [Inject]
    public AccountEventVo AccountEventVo { get; set; }

    public TrackAccountCommand()
    {
    }

    public override void Populate(AccountSplunkEvent accountEvent)
    {
        base.Populate(accountEvent);

        // Sends the enum's integer value as EventType, not its name.
        accountEvent.EventType = (int)AccountEventVo.AccountEvent;
        accountEvent.EventId = 7000;
        accountEvent.ErrorMessage = AccountEventVo.ErrrorMessage;    
    }

    public override AccountSplunkEvent Create()
    {
        return new AccountSplunkEvent();
    }
}
