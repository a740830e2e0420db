/*
 * Reorders the fantasy-turn hand and its mini panel together, either by realNumber and realValue
 * or by cardNumber, with one button switching between the two orders. Both sort methods move every
 * child out to the outside zones, sort the removed objects, then reparent them in sorted order.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class FantasyManager : MonoBehaviour {
	public GameObject handPanel;
	public GameObject miniPanel;
	public GameObject outsideZone;
	public GameObject outsideMiniZone;
	public Image buttonImage;
	public List<Sprite> buttonimages;

	protected bool buttonRank;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void orderSuit () {
		int handSize = handPanel.transform.childCount;
		List<GameObject> endList = new List<GameObject>();
		List<GameObject> endMiniList = new List<GameObject>();
		// Taking child 0 each time works because reparenting removes it from the panel; the mini
		// panel must have at least as many children as the hand panel.
		for (int i = 0; i < handSize; i++) {
			endList.Add(handPanel.transform.GetChild(0).gameObject);
			handPanel.transform.GetChild(0).gameObject.transform.SetParent(outsideZone.transform);

			endMiniList.Add(miniPanel.transform.GetChild(0).gameObject);
			miniPanel.transform.GetChild(0).gameObject.transform.SetParent(outsideMiniZone.transform);
		}
		endList.Sort(delegate(GameObject x, GameObject y) {
			// The sort key sits on the Dragable of each hand object's first child, while mini
			// cards hold MiniCard on themselves.
			return x.transform.GetChild(0).GetComponent<Dragable>().realNumber.CompareTo(y.transform.GetChild(0).GetComponent<Dragable>().realNumber);
		});	
		endMiniList.Sort(delegate(GameObject x, GameObject y) {
			return x.transform.GetComponent<MiniCard>().realValue.CompareTo(y.transform.GetComponent<MiniCard>().realValue);
		});	


		for (int i = 0; i < handSize; i++) {
			// SetParent adds each object as the last child, so the panels end up in sorted order.
			endList[i].transform.SetParent(handPanel.transform);
			endMiniList[i].transform.SetParent(miniPanel.transform);
		}

		endList.Clear ();
		endMiniList.Clear ();
	}

	public void orderNumber () {
		int handSize = handPanel.transform.childCount;
		List<GameObject> endList = new List<GameObject>();
		List<GameObject> endMiniList = new List<GameObject>();
		for (int i = 0; i < handSize; i++) {
			endList.Add(handPanel.transform.GetChild(0).gameObject);
			handPanel.transform.GetChild(0).gameObject.transform.SetParent(outsideZone.transform);

			endMiniList.Add(miniPanel.transform.GetChild(0).gameObject);
			miniPanel.transform.GetChild(0).gameObject.transform.SetParent(outsideMiniZone.transform);
		}
		endList.Sort(delegate(GameObject x, GameObject y) {
			// Same steps as orderSuit, but both lists are sorted by cardNumber.
			return x.transform.GetChild(0).GetComponent<Dragable>().cardNumber.CompareTo(y.transform.GetChild(0).GetComponent<Dragable>().cardNumber);
		});	
		endMiniList.Sort(delegate(GameObject x, GameObject y) {
			return x.transform.GetComponent<MiniCard>().cardNumber.CompareTo(y.transform.GetComponent<MiniCard>().cardNumber);
		});	
		

		for (int i = 0; i < handSize; i++) {
			endList[i].transform.SetParent(handPanel.transform);
			endMiniList[i].transform.SetParent(miniPanel.transform);
		}

		endList.Clear ();
		endMiniList.Clear ();
	}

	public void orderCards () {
		// buttonRank starts false, so the first press sorts by cardNumber and shows
		// buttonimages[0]; later presses alternate.
		if (buttonRank) {
			orderSuit();
			buttonImage.sprite = buttonimages[1];
			buttonRank = false;
		} else {
			orderNumber();
			buttonImage.sprite = buttonimages[0];
			buttonRank = true;
		}
	}
}
