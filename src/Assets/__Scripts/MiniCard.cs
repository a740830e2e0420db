using UnityEngine;

/// <summary>
/// FantasyManager sorts on cardNumber or realValue, which must match the paired Dragable's fields.
/// </summary>
public class MiniCard : MonoBehaviour {
	public int value;
	public int cardNumber; //type of card
	public int realValue;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
