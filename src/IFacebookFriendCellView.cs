/*
 * Declares a view that receives an IFacebookImageService through a write-only property.
 */
using strange.extensions.mediation.api;

public interface IFacebookFriendCellView : IView
{
	IFacebookImageService FacebookImageService { set; }
}
