using strange.extensions.command.impl;
using UnityEngine;
using Com.ElroRia.CasualUI;
using Elroria.Core.Localization.Helpers;

public class CheckReadWritePermissionsCommand : Command
{
    /*
	 *    /!\ This does only make sense on android (at least to us) /!\
	 * The Permissions which has to be granted by the user are write and read the storage.
	 * IOS has no relevant permission dialogs.  
	 */
	
	#region Injections

	[Inject]
	public OpenDialogSignal OpenDialogSignal { get; set; }

	[Inject]
	public ISessionModel SessionModel { get; set; }
	
	#endregion

	
	public override void Execute()
	{
		//check and ask for read permissions on android
		#if UNITY_ANDROID && INCLUDE_PERMISSION_DIALOG
		int mvAPILevel;
		using (AndroidJavaClass mvOSVersion = new AndroidJavaClass("android.os.Build$VERSION"))
		{
			mvAPILevel = mvOSVersion.GetStatic<int>("SDK_INT");
		}
		LogHelper.Log("Android SDK Level: " + mvAPILevel);

		// from Android 6 on do we need to request explicit for permissions
		if (mvAPILevel >= 23)
		{
            if (SessionModel.HasReadPermissions)
            {
                return;
            }

            OpenDialogSignal.Dispatch(new OpenDialogVO(UIDialogEnum.AndroidReadWritePermissionDialog.ToString(), new GenericUIPropertiesVO(), null));
		}
		#endif
	}
}
