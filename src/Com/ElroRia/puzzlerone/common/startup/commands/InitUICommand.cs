/*
 * Configures the CasualUI manager at startup. It initializes the manager, adds one layer per
 * UILayerEnum value, then registers each dialog, tutorial and floater window by name, with its
 * prefab path and the action buttons or toggles its view uses. Plain dialogs go through AddDialog,
 * while tutorials and floaters are built as full descriptors that name their own layer.
 */
using System;
using Com.ElroRia.CasualUI;
using strange.extensions.command.impl;

namespace com.elroria.puzzlerone.common.startup.commands
{
	/// <summary>
	/// Sets up the scene's UI manager: the layers, bottom to top (Dialogs shows one dialog at a time and takes no
	/// window without a name), and the windows of the dialogs whose views this build holds.
	/// </summary>
	public class InitUICommand : Command
	{
		private const string ActionButtonPrefab = "CasualUI/ActionButton";
		private const string ActionTogglePrefab = "CasualUI/ActionToggle";

		public override void Execute()
		{
			CasualUIManager ui = CasualUIManager.Instance;
			ui.Init();
			// Each enum value's number is passed as that layer's order, and Enum.GetValues returns
			// the values in ascending numeric order.
			foreach (UILayerEnum layer in Enum.GetValues(typeof(UILayerEnum)))
			{
				bool dialogs = layer == UILayerEnum.Dialogs;
				ui.AddLayer(layer.ToString(), dialogs, !dialogs, (int)layer);
			}
			ui.AddDialog(UIDialogConstants.NO_SERVER_CONNECTION, "UI/Dialogs/ConnectionLostDialog")
				.Actions.Add(new ActionDesc(ConnectionLostDialog.ReconnectButtonId, ActionButtonPrefab));
			ui.AddDialog(UIDialogEnum.AndroidReadWritePermissionDialog.ToString(), "UI/Dialogs/AndroidReadWritePermissionDialog");
			ui.AddDialog(UIDialogConstants.HARD_CURRENCY_SHOP, "UI/Dialogs/HardCurrencyShopSubview");
			ui.AddDialog(UIDialogConstants.START_LEVEL, "UI/Dialogs/StartLevelDialog");
			ui.AddDialog(UIDialogConstants.GET_LIVES, "UI/Dialogs/GetLivesDialog");
			ui.AddDialog(UIDialogConstants.FRIEND_UPDATE, "UI/Dialogs/FriendUpdateDialog");
			// The friends dialog keeps its descriptor so that a select-all toggle and a send
			// button can be added to it.
			WindowDesc friends = ui.AddDialog(UIDialogConstants.FACEBOOK_FRIENDS, "UI/Dialogs/FacebookFriendsDialogSubview");
			friends.Actions.Add(new ActionDesc("SelectAll", ActionTogglePrefab));
			friends.Actions.Add(new ActionDesc("Send", ActionButtonPrefab));
			// The three tutorial variants share one prefab and the tutorial layer. The animated
			// and button variants each get a continue button, and the text-only variant gets no
			// action.
			foreach (string tutorial in new[] { UIDialogConstants.TUTORIAL_WITH_ANIM, UIDialogConstants.TUTORIAL_WITH_BTN, UIDialogConstants.TUTORIAL_WITH_TEXT })
			{
				var descriptor = new WindowDesc { Name = tutorial, Layer = UIDialogConstants.TUTORIAL_LAYER, PrefabPath = "UI/Tutorial/TutorialDialog" };
				if (tutorial != UIDialogConstants.TUTORIAL_WITH_TEXT)
					descriptor.Actions.Add(new ActionDesc(TutorialDialog.ContinueButtonId, ActionButtonPrefab));
				ui.AddDescriptor(descriptor);
			}
			// The floaters go on the floaters layer and carry no actions.
			ui.AddDescriptor(new WindowDesc
			{
				Name = UIDialogConstants.WIN_LEVEL_FLOATER,
				Layer = UIDialogConstants.FLOATERS_LAYER,
				PrefabPath = "UI/Floaters/WinLevelFloaterContent"
			});
			ui.AddDescriptor(new WindowDesc
			{
				Name = UIDialogConstants.LAST_HURRAY_FLOATER,
				Layer = UIDialogConstants.FLOATERS_LAYER,
				PrefabPath = "UI/Floaters/LastHurrayFloaterContent"
			});
		}
	}
}
