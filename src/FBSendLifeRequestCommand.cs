/*
 * Sends one app request to the injected friend ids and keeps the command alive until the SDK
 * callback arrives, then copies the result into an FBAppRequestResultVO and logs either the sent
 * request or why it was not sent.
 */
using System.Collections.Generic;
using com.elroria.cyleNor;
using Facebook.Unity;
using strange.extensions.command.impl;

/// <summary>
/// Asks the friends for a life with a Facebook app request for the life object, and logs its result.
/// </summary>
public class FBSendLifeRequestCommand : Command
{
	[Inject]
	public List<string> FacebookUserIds { get; set; }

	public override void Execute()
	{
		// The result arrives after Execute returns, so Retain keeps the command from being
		// released too early; Release in the callback ends it.
		Retain();
		FB.AppRequest(Localize.Text("facebook_life_request_message"), OGActionType.ASKFOR, EnvironmentConstants.FacebookLifeObjectId,
			FacebookUserIds, null, Localize.Text("facebook_life_request_title"), result =>
			{
				// A null recipient list becomes empty, so the string.Join in OnResult never gets
				// null.
				OnResult(new FBAppRequestResultVO
				{
					RequestId = result.RequestID, To = result.To != null ? new List<string>(result.To) : new List<string>(),
					Error = result.Error, Cancelled = result.Cancelled
				});
				Release();
			});
	}

	private void OnResult(FBAppRequestResultVO resultVo)
	{
		// A cancel takes precedence in the log message, even if an error is present.
		if (!string.IsNullOrEmpty(resultVo.Error) || resultVo.Cancelled)
		{
			CyleNor.Log("Life request not sent: " + (resultVo.Cancelled ? "cancelled" : resultVo.Error), LogMessageType.FACEBOOK);
			return;
		}
		CyleNor.Log("Life request " + resultVo.RequestId + " sent to " + string.Join(", ", resultVo.To), LogMessageType.FACEBOOK);
	}
}
