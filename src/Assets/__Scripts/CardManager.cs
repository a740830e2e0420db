/*
 * Builds a 52-card deck of integer codes, shuffles it in place and deals from the front. Start
 * fills and shuffles once, and fillAndShuffle does the same again for a fresh deck. The nested
 * Card and SuitEnum are not used when dealing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class CardManager : MonoBehaviour {
	public Image imagePrefab;
	public Sprite testSprite;
	public Card a;
	public GameObject place1;

	private List<Sprite> images = new List<Sprite>();

	private Deck decker = new Deck();


	//-------------------------------

	public enum SuitEnum
	{
		Hearts = 1,
		Clubs,
		Diamonds,
		Spades,
	}
	
	public class Card {
		public int suit; //1-Hearts, 2-Clubs, 3-Diamonds, 4-Spades
		public int rank; //1-14, withe 1 doubling for 14
		public int number; //between 0 and 51
		
		private GameObject _card;
		

		
		public int Suit{
			get { return suit; }
		}
		
		public int Rank{
			get{ return rank; }
		}
	}
	
	public class Deck{
		public bool cardAux;
		
		private List<int> deck = new List<int>();
		
		
		public void Shuffle(){
			int ranNum = 0;
			// Fisher–Yates shuffle: Random.Range with int bounds excludes the upper bound, so each
			// position swaps with itself or with a later one.
			for(int i = 0; i < deck.Count; i++){
				ranNum = UnityEngine.Random.Range(i, deck.Count);
				
				int car = deck[i];
				deck[i] = deck[ranNum];
				deck[ranNum] = car;
			}
		}
		
		public void Fill(){
			deck.Clear();
			// Spades is 4, so four suits of 13 give codes i*13+j from 0 to 51; for example, i=2
			// and j=5 give 31.
			for(int i = 0; i < (int)SuitEnum.Spades; i++){
				for(int j = 0; j < 13; j++){
					int c = i*13 + j;
					deck.Add(c);
				}
			}
		}
		
		public int TakeCard(){

			// An empty deck returns 0, which is the same code as the first card.
			if (deck.Count == 0) {
				return 0;
			}

			int cd = deck[0];
			deck.RemoveAt(0);
			return cd;
		}
		public int getLength(){
			return deck.Count;
		}
	}


	//-------------------------------

	// Use this for initialization
	void Start () {
		decker.Fill ();
		decker.Shuffle ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public int DealCard(){
		return decker.TakeCard ();
	}

	public void RestartDeck(){
		 
	}

	public void fillAndShuffle(){
		decker.Fill ();
		decker.Shuffle ();

	}
}
