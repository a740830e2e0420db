using UnityEngine;

public class Card : MonoBehaviour {
	/// <summary>
	/// Expected 0..51, the range CardManager's deck is filled with.
	/// </summary>
	public int number; //between 0 and 51
	public Dragable d;
	


	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
}
