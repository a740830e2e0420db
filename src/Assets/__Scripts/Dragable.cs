/*
 * Drags a card container between panel rows and, on release, moves it into the row a drop target
 * chose, keeping ScoreManager counts and rMgr values in step. The script sits on a card whose
 * parent is the container and whose grandparent is the panel. OnBeginDrag sets newParent to the
 * current panel, drop targets may overwrite it, and OnEndDrag tweens the container into place; a
 * completed method then reparents it once the tween ends. A drag starts only when
 * rMgr.isCurrentMoving is false.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Dragable : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
	public Transform parentToMove;
	public Transform newParent;
	public ScoreManager scoreManager;
	public RoundManager rMgr;
	public GameObject movingGameObject;

	public int cardValue; // For the score
	public int cardNumber; //type of card
	public int realNumber; //type of card
	public GameObject outsideZone;
	public GameObject miniHandPanel;
	public GameObject smallCard;

	protected bool moving = false;

	/// <summary>
	/// Layout values in world units: a slot's x is _START plus _RANGE for each earlier slot, and
	/// each row has its own y, with higher rows in the fantasy turn.
	/// </summary>
	protected const float _RANGE = 1.05f;
	protected const float _START = -2.2f;
	protected const float _UP_HEIGHT = 0.7f;
	protected const float _MID_HEIGHT = -0.7f;
	protected const float _DOWN_HEIGHT = -2.3f;
	protected const float _HAND_HEIGHT = -3.8f;
	protected const float _FANTASY_UP = 2.9f;
	protected const float _FANTASY_MID = 1.3f;
	protected const float _FANTASY_DOWN = -0.2f;
	protected bool isBig = false;
	public bool blocked = false;
	public int correspondingHand;

	protected Vector3 vectorUp = new Vector3 (-1, 1.2f, 0);

	// Use this for initialization
	void Start () {
		
	}

	void Awake () {
		iTween.Init(gameObject);
	}

	public void OnBeginDrag(PointerEventData eventData){
		if (!rMgr.isCurrentMoving ()) {
			this.moving = true;
			rMgr.currentmove ();
			// Setting newParent to the current panel first sends the card back there if no drop
			// target claims it.
			newParent = this.transform.parent.parent;
			// Reparenting to the panel's parent takes the container out of the panel's layout so
			// it can follow the pointer.
			this.transform.parent.SetParent (this.transform.parent.parent.parent); 


			this.transform.parent.parent.SetAsLastSibling ();
			// With raycasts off, the pointer reaches the drop targets under the card instead of
			// the card itself.
			this.transform.parent.GetComponent<CanvasGroup> ().blocksRaycasts = false;

			if (rMgr.fantasyturn) {
				smallCard.transform.SetParent (outsideZone.transform);
			}

		}
	}

	public void OnDrag(PointerEventData eventData){
		if(moving){
			this.transform.parent.transform.parent.parent.transform.SetAsLastSibling();
			Vector3 v = Input.mousePosition;
			v.z = 10.0f;
			v = Camera.main.ScreenToWorldPoint(v); 
			this.transform.parent.position = v;
			this.transform.position = v;

		}
	}

	public void OnEndDrag(PointerEventData eventData){
		if (moving) {
			rMgr.currentStop ();
			this.transform.parent.GetComponent<CanvasGroup> ().blocksRaycasts = true;
			bool wasHand = false;
			//LEAVE SCORE
			if (this.transform.parent.parent.tag == "PanelUp") {
				scoreManager.exitUp ();
				rMgr.removeUp (cardValue);
			} else if (this.transform.parent.parent.tag == "PanelMiddle") {
				scoreManager.exitMiddle ();
				rMgr.removeMid (cardValue);
			} else if (this.transform.parent.parent.tag == "PanelDown") {
				scoreManager.exitDown ();
				rMgr.removeDown (cardValue);
			} else if (this.transform.parent.parent.tag == "HandPanel") {
				scoreManager.exitHand ();
				rMgr.removeHand();
				wasHand = true;
			}

			//TO NEW PLACE
			this.transform.parent.GetComponent<CanvasGroup> ().blocksRaycasts = false;
			// Raycasts stay off for 0.3 s, longer than the 0.2 s tween, so the moving card does
			// not catch pointer events.
			Invoke("reactivateRaycasts", 0.3f);

			if (newParent.tag == "PanelUp") {
				
				//PARENT TO GO TO
				if (scoreManager.enterUp()) {
					//PARENT TO GO FROM
					if (newParent.tag != this.transform.parent.parent.tag) {
						if (rMgr.fantasyturn) {
							// A tween runs only when the row tag changes. For example, if
							// getPanelUpMembers returns 3, then x = -2.2 + 1.05 * 2 = -0.1, with y
							// at 0.7, or 2.9 in the fantasy turn.
							iTween.MoveTo(movingGameObject, iTween.Hash("y", _FANTASY_UP, "x", _START + _RANGE * (scoreManager.getPanelUpMembers() - 1), "time", 0.2f));
						} else {
							iTween.MoveTo(movingGameObject, iTween.Hash("y", _UP_HEIGHT, "x", _START + _RANGE * (scoreManager.getPanelUpMembers() - 1), "time", 0.2f));
						}
						// completedUp runs 0.3 s later, so the 0.2 s tween finishes before the
						// container is reparented.
						Invoke("completedUp", 0.3f);
					} else {
						completedUp ();
					}
				} else {
					// If the row refuses the card, a card taken from the hand is put back with
					// placeHand, which balances the removeHand call above.
					if (wasHand) {
						rMgr.placeHand();
					}
				}

	
			} else if (newParent.tag == "PanelMiddle") {

				//PARENT TO GO TO
				if (scoreManager.enterMiddle()) {
					//PARENT TO GO FROM
					if (newParent.tag != this.transform.parent.parent.tag) {
						if (rMgr.fantasyturn) {
							iTween.MoveTo(movingGameObject, iTween.Hash("y", _FANTASY_MID, "x", _START + _RANGE * (scoreManager.getPanelMidMembers() - 1), "time", 0.2f));
						} else {
							iTween.MoveTo(movingGameObject, iTween.Hash("y", _MID_HEIGHT, "x", _START + _RANGE * (scoreManager.getPanelMidMembers() - 1), "time", 0.2f));
						}
						Invoke("completedMid", 0.3f);
					} else {
						completedMid ();
					}
				} else {
					if (wasHand) {
						rMgr.placeHand();
					}
				}
				
			} else if (newParent.tag == "PanelDown") {
				
				//PARENT TO GO TO
				if (scoreManager.enterDown()) {
					//PARENT TO GO FROM
					if (newParent.tag != this.transform.parent.parent.tag) {
						if (rMgr.fantasyturn) {
							iTween.MoveTo(movingGameObject, iTween.Hash("y", _FANTASY_DOWN, "x", _START + _RANGE * (scoreManager.getPanelDownMembers() - 1), "time", 0.2f));
						} else {
							iTween.MoveTo(movingGameObject, iTween.Hash("y", _DOWN_HEIGHT, "x", _START + _RANGE * (scoreManager.getPanelDownMembers() - 1), "time", 0.2f));
						}
	
						Invoke("completedDown", 0.3f);
					} else {
						completedDown ();
					}
				} else {
					if (wasHand) {
						rMgr.placeHand();
					}
				}
				
			} else if (newParent.tag == "HandPanel") {

				if (scoreManager.enterHand()) {
					//PARENT TO GO FROM
					if (newParent.tag != this.transform.parent.parent.tag) {
						if (rMgr.fantasyturn) {
							// In the fantasy turn, hand cards skip the tween and are reparented at
							// once.
							completedHand();
						} else {
							// Hand slots use the card's own index: correspondingHand 4 gives x =
							// -2.2 + 4.2 = 2.0, at y -3.8.
							iTween.MoveTo(movingGameObject, iTween.Hash("y", _HAND_HEIGHT, "x", _START + _RANGE*(correspondingHand), "time", 0.2f));
							Invoke("completedHand", 0.3f);
						}
					} else {
						completedHand ();
					}
				}
			
			}

			moving = false;
		}
	}
	
	public void completedUp(){
		// Each completed method reparents parentToMove, records the placement through rMgr and
		// ends with movingOFF.
		this.parentToMove.SetParent (newParent);
		rMgr.placeUp (cardValue);
		if (rMgr.fantasyturn) {
			smallCard.transform.SetParent(outsideZone.transform);
		}
		rMgr.movingOFF ();
	}
	
	public void completedMid(){
		this.parentToMove.SetParent (newParent);
		rMgr.placeMid (cardValue);
		if (rMgr.fantasyturn) {
			smallCard.transform.SetParent(outsideZone.transform);
		}
		rMgr.movingOFF ();
	}
	
	public void completedDown(){
		this.parentToMove.SetParent (newParent);
		rMgr.placeDown (cardValue);
		if (rMgr.fantasyturn) {
			smallCard.transform.SetParent(outsideZone.transform);
		}
		rMgr.movingOFF ();
	}
	
	public void completedHand(){
		this.parentToMove.SetParent (newParent);
		rMgr.placeHand ();
		if (rMgr.fantasyturn) {
			// A card going back to the hand returns smallCard to miniHandPanel, while row
			// placements send it to outsideZone.
			smallCard.transform.SetParent(miniHandPanel.transform);
		}
		rMgr.movingOFF ();
	}
	
	public void DeactivateButton()
	{
		rMgr.movingON ();
	}
	
	public void ActivateButton(){
		rMgr.movingOFF ();
	}

	public void reactivateRaycasts () {
		this.transform.parent.GetComponent<CanvasGroup>().blocksRaycasts = true;
	}

	public void MakeBigger() {
		// Enlarging also needs isCurrentClicked to be false; clickingStart here is paired with
		// clickingStop in MakeSmaller.
		if (!rMgr.isCurrentMoving ()) {
			if (!rMgr.isCurrentClicked ()) {
				if (!isBig) {
					this.gameObject.transform.parent.gameObject.transform.localScale *= 1.5f;
					isBig = true;
					transform.SetAsLastSibling ();
					rMgr.clickingStart ();
				}
			}
		}
	}
	
	public void MakeSmaller() {
		if (isBig) {
			this.gameObject.transform.parent.gameObject.transform.localScale /= 1.5f;
			isBig = false;
			rMgr.clickingStop ();
		}
	}
}
