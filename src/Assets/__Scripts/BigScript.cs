/*
 * Doubles an object's scale once and halves it back, with isBig stopping the change from
 * compounding; a mouse release also halves the scale of the object two levels up.
 */
using UnityEngine;

public class BigScript : MonoBehaviour {
	protected bool isBig = false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void MakeBigger() {
		if (!isBig) {
			transform.localScale *= 2;
			isBig = true;
		}
	}

	public void MakeSmaller() {
		if (isBig) {
			transform.localScale /= 2;
			isBig = false;
		}
	}

	void OnMouseUp(){
		if (isBig) {
			transform.localScale /= 2;
			this.gameObject.transform.parent.gameObject.transform.parent.localScale /= 2;
			isBig = false;
		}
	}
}
