/*
 * Accepts a dropped card for the one row chosen by this object's tag, and only while ScoreManager
 * reports room there; otherwise the card's newParent stays as it was set when the drag began.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DropArea : MonoBehaviour,  IDropHandler {
	public Transform parentToGoTo;
	public ScoreManager sMgr;
	public PlayerManager pMgr;


	public void OnDrop(PointerEventData eventData){

		Dragable d = eventData.pointerDrag.GetComponent<Dragable>();
		if (d != null) {
			if(this.tag == "PanelUp" && sMgr.availableUp())
			{
				d.newParent = parentToGoTo.transform;
			}
			else if(this.tag == "PanelMiddle" && sMgr.availableMiddle())
			{
				d.newParent = parentToGoTo.transform;
			}
			else if(this.tag == "PanelDown" && sMgr.availableDown())
			{
				d.newParent = parentToGoTo.transform;
			}
			else if (this.tag == "HandPanel" && sMgr.availableHand())
			{
				d.newParent = parentToGoTo.transform;
			}
		}
	}

	/// <summary>
	/// Each child slot's first child holds the CanvasGroup; when pMgr.PC is true, nothing changes.
	/// </summary>
	public void blockChildrenRaycasts () {
		if(!pMgr.PC) {
			foreach (Transform child in this.transform)
			{
				child.GetChild(0).GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
		}
	}

	public void unblockChildrenRaycasts () {
		if(!pMgr.PC) {
			foreach (Transform child in this.transform)
			{
				child.GetChild(0).GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
		}
	}
}
