/*
 * Steps through a list of opponents. Each one has an avatar, a coin amount that doubles with every
 * opponent and a matching minimum on the UI slider. The speech bubble shows one of ten random
 * lines from one of three sets. Start moves enemyNum from its first value of -1 to the first
 * opponent.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class EnemyManager : MonoBehaviour {
	public UIManager uiMgr;
	public PlayerManager pMgr;
	public Image avatarPlace;
	public Sprite[] enemyAvatarList;
	private int roundCoins;
	private int enemyCoins;
	private int currentTextNum;
	public Text hiraBubble;

	private int enemyNum = -1;
	// Use this for initialization
	void Start () {
		NextEnemy ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void NextEnemy () {
		enemyNum++;
		// Past the last avatar the method returns early, so enemyNum still goes up but the
		// previous coins, slider minimum and avatar stay as they were.
		if (enemyNum >= enemyAvatarList.Length) {
			return;
		}
		// Both values grow as 2^enemyNum: enemyNum 2 gives 400 coins and a slider minimum of 4.
		enemyCoins = (int)(100*Math.Pow (2, enemyNum));
		uiMgr.slider.minValue = (int)Math.Pow (2, enemyNum);
		avatarPlace.sprite = enemyAvatarList [enemyNum];
	}

	public void selectText () {
		// The int overload excludes 10, so randText runs from 0 to 9 and every case below can be
		// reached.
		int randText = UnityEngine.Random.Range (0, 10);

		switch (randText) {
			case 0	:	hiraBubble.text = "No one can stop me!";
						break;
			case 1	:	hiraBubble.text = "You will never beat me!";
						break;
			case 2	:	hiraBubble.text = "You just activated my trap card.";
			break;
			case 3	:	hiraBubble.text = "You shall not pass!";
						break;
			case 4	:	hiraBubble.text = "Your money will soon be mine!";
						break;
			case 5	:	hiraBubble.text = "You are going to regret fighting me.";
						break;
			case 6	:	hiraBubble.text = "My pizza, like poker: with pineapple.";
						break;
			case 7	:	hiraBubble.text = "That doesn't even hurt!";
						break;
			case 8	:	hiraBubble.text = "You will taste defeat right now.";
						break;
			case 9	:	hiraBubble.text = "Have a taste of this! ";
						break;

		}
	}

	public void selectText2 () {
		// Same 0 to 9 range as selectText, but drawing from a second set of lines.
		int randText = UnityEngine.Random.Range (0, 10);
		
		switch (randText) {
		case 0	:	hiraBubble.text = "Brother! I will avenge you!";
			break;
		case 1	:	hiraBubble.text = "You are already dead.";
			break;
		case 2	:	hiraBubble.text = "A pair down looks like a good idea.";
			break;
		case 3	:	hiraBubble.text = "Go back home, your mom misses you.";
			break;
		case 4	:	hiraBubble.text = "Its time to d-d-duel!";
			break;
		case 5	:	hiraBubble.text = "We could have been friends.";
			break;
		case 6	:	hiraBubble.text = "Are you playing a second time? Wow.";
			break;
		case 7	:	hiraBubble.text = "That hurts! Im bleeding!";
			break;
		case 8	:	hiraBubble.text = "I don't suck, I'm going easy on you.";
			break;
		case 9	:	hiraBubble.text = "Real men fight with their cards.";
			break;
			
		}
	}
	public void alienText () {
		// Same pattern again; each line is a run of symbols followed by a translation in brackets.
		int randText = UnityEngine.Random.Range (0, 10);
		
		switch (randText) {
		case 0	:	hiraBubble.text = "&%%# (fighting is bad)";
			break;
		case 1	:	hiraBubble.text = "&%%# (you should learn to love)";
			break;
		case 2	:	hiraBubble.text = "&%%# (Earth is beautiful)";
			break;
		case 3	:	hiraBubble.text = "&%%# (we only want peace)";
			break;
		case 4	:	hiraBubble.text = "&%%# (stop, it hurts...)";
			break;
		case 5	:	hiraBubble.text = "&%%# (we could become friends)";
			break;
		case 6	:	hiraBubble.text = "&%%# (Chypo is a cool game)";
			break;
		case 7	:	hiraBubble.text = "&%# (stop, we have an alien lawyer)";
			break;
		case 8	:	hiraBubble.text = "&%%# (space is fun)";
			break;
		case 9	:	hiraBubble.text = "&%%# (we don't hate you)";
			break;
			
		}
	}
}
