/*
 * Declares an update dialog with close and update actions, each with a matching Signal, and
 * setters for its title, description and button text.
 */
using strange.extensions.signal.impl;
using strange.extensions.mediation.api;

public interface IMandatoryUpdateDialog : IView
{
	void UICloseDialog();
	void UIUpdateClient();

	Signal UICloseDialogSignal { get; }
	Signal UIUpdateClientSignal{ get;}

	void SetTitle(string text);
	void SetDescription(string text);
	void SetButtonText(string text);
}
