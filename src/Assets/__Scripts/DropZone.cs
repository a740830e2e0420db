/*
 * On a drop, shrinks the linked BigScript zone, hides the glow by setting its alpha to 0, and
 * sends any dragged Dragable to parentToGoTo.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class DropZone : MonoBehaviour,  IDropHandler {
	public Transform parentToGoTo;
	public BigScript bScript;
	public Image glowingZone;


	public void OnDrop(PointerEventData eventData){
		bScript.MakeSmaller ();
		glowingZone.canvasRenderer.SetAlpha(0.0f);

		Dragable d = eventData.pointerDrag.GetComponent<Dragable>();
		if (d != null) {
			d.newParent = parentToGoTo.transform;
		}	
	}
}
