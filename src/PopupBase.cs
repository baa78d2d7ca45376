/*
 * Base for popups whose subclasses override the Sub hooks. Opening activates the object before
 * calling SubOpenPopup, and closing calls SubClosePopup before deactivating it. IsAbleClose
 * returns false unless SubIsAbleClose is overridden.
 */
using UnityEngine;

public class PopupBase : MonoBehaviour {

	public PopupWindow POPUP_WINDOW;

	protected virtual void SubOpenPopup() {
	}
	
	protected virtual void SubClosePopup() {

	}
	protected virtual bool SubIsAbleClose() {
		return false;
	}

	public bool IsAbleClose() {
		return SubIsAbleClose ();
	}

	public void OpenPupup()
	{
		gameObject.SetActive (true);
		SubOpenPopup();
	}

	public void ClosePopup() {
		SubClosePopup ();
		gameObject.SetActive (false);
	}
	public void ClosePopupWindow()
	{
		POPUP_WINDOW.ClosePopupWindow ();
	}
	public void ShakePopupWindow()
	{
		POPUP_WINDOW.ShakeWindow();
	}
}
