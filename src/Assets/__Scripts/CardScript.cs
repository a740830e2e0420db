/*
 * Scales its parent up by 1.5 while selected and back down again, and stores an integer card
 * value; after Block is called, both size changes are ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardScript : MonoBehaviour {
	public Slider slider;

	protected bool isBig = false;
	public bool blocked = false;
	private int cardValue;

	public class Card {
		public int suit; //1-Hearts, 2-Clubs, 3-Diamonds, 4-Spades
		public int rank; //1-14, withe 1 doubling for 14
		public int number; //between 0 and 51
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Clicked(){
	}

	public void StopClick(){
	}

	public void MakeBigger() {
		if (!blocked) {
			if (!isBig) {
				this.gameObject.transform.parent.gameObject.transform.localScale *= 1.5f;
				isBig = true;
				// Moving to the last sibling draws this card above the others under the same
				// parent.
				transform.SetAsLastSibling ();
			}
		}
	}
	
	public void MakeSmaller() {
		if (!blocked) {
			if (isBig) {
				// Dividing by the same 1.5 factor restores the original scale.
				this.gameObject.transform.parent.gameObject.transform.localScale /= 1.5f;
				isBig = false;
			}
		}
	}

	public void setValue (int value){
		cardValue = value;
	}

	public int getValue (){
		return cardValue;
	}

	public void Block(){
		blocked = true;

	}
}
