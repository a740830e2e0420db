using UnityEngine;
using UnityEngine.EventSystems;

public class HandDropArea : MonoBehaviour, IPointerEnterHandler {
	public UIManager uiMgr;

	/// <summary>
	/// The target is set on pointer enter rather than on drop, so hovering is enough; the slot
	/// comes from correspondingHand.
	/// </summary>
	public void OnPointerEnter(PointerEventData eventData){
		
		Dragable d = eventData.pointerDrag.GetComponent<Dragable>();
		if (d != null) {
			d.newParent = uiMgr.getHandPosition(d.correspondingHand).transform;
		}

	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
