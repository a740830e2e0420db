/*
 * Runs the player's side of an open-face pineapple poker round in Unity. It deals card objects
 * into the hand, tracks which card values sit in the top, middle and bottom rows, scores those
 * rows into ranked strength arrays, and shows hand names, royalty points, fouls and fantasy
 * outcomes. Cards are ints from CardManager, read in blocks of 13: the block gives the suit, the
 * position within it gives the rank, and position 0 is scored as 13, above 12. Control runs from
 * RoundStart through repeated nextTurn calls, made from the button that Update reveals, each
 * dealing more cards and stepping the AI once through EnemyNext until both sides hold 13 cards and
 * results settles the round. The row lists change only through the public place and remove
 * methods, and handAmount, kept by placeHand and removeHand, decides when the button appears.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

/// <summary>
/// A MonoBehaviour whose public fields are the scene objects and managers it drives; they must be
/// assigned before Start runs, since Start dereferences the result panels and uiMgr at once.
/// </summary>
public class RoundManager : MonoBehaviour
{

    public UIManager uiMgr;
    public CardManager cManager;
    public GameObject startButton;
    /// <summary>
    /// Prefab for a full-size card; its first child carries the Dragable and Image components that
    /// the deal code fills in.
    /// </summary>
    public GameObject card;
    /// <summary>
    /// Prefab for the miniature copy placed in miniHand during a fantasy deal.
    /// </summary>
    public GameObject smallCard;
    public AIManager aiMgr;
    public GameObject handPanel;
    public GameObject FoldZone;
    public GameObject nextButton;
    public GameObject fantasyHand;
    public GameObject miniHand;
    public GameObject fantasyButton;
    public GameObject fantasyUpPanel;
    public GameObject fantasyMidPanel;
    public GameObject fantasyDownPanel;

    public ScoreManager scMgr;
    public PlayerManager pMgr;

    public GameObject downResults;
    public Text downResultsText;

    public GameObject midResults;
    public Text midResultsText;

    public GameObject upResults;
    public Text upResultsText;


    /// <summary>
    /// While true, Update keeps both the next and the fantasy buttons hidden; movingON and
    /// movingOFF toggle it.
    /// </summary>
    public bool moving = false;


    public GameObject downHand;
    public GameObject midHand;
    public GameObject upHand;
    public GameObject discardZone;

    /// <summary>
    /// Set by ChooseDealer; true means the player gets the first five before the AI acts, and
    /// nextTurn clears it once the AI has received its own first five.
    /// </summary>
    protected bool yourTurn;
    /// <summary>
    /// False only while the opening five are being placed; after that each deal is three cards with
    /// one to fold, and Update waits for exactly one card left in hand.
    /// </summary>
    protected bool pineappleturn = false;
    protected bool started = false;
    /// <summary>
    /// Cards still in the player's hand area: raised for each dealt card and by placeHand, lowered
    /// by removeHand and in nextTurn after a fold. Update shows the button at 0 in the opening
    /// phase and at 1 in later phases.
    /// </summary>
    protected int handAmount = 0;

    /// <summary>
    /// True in a player fantasy round of 14 cards; it switches Update to the fantasy button and
    /// results to the stricter rule for staying in fantasy.
    /// </summary>
    public bool fantasyturn = false;

    /// <summary>
    /// Cards the player keeps: 5 at the start plus 2 per three-card deal, because one of each three
    /// is folded, so four deals reach 13 (5+2+2+2+2).
    /// </summary>
    protected int playerHandCards = 0;
    /// <summary>
    /// Cards given to the AI, counted the same way; nextTurn tests this against 13 first to detect
    /// that the AI finished before the player.
    /// </summary>
    protected int enemyHandCards = 0;

    protected bool resultsShown = false;

    /// <summary>
    /// Index of the AI's next step in EnemyNext: 0 is its first five, 1 to 4 its later turns, and 5
    /// and 6 are used only in an AI fantasy round.
    /// </summary>
    protected int activeTurn = 0;

    protected int totalStrength;

    /// <summary>
    /// Royalty points for each row, written by the three display methods and passed to uiMgr in
    /// results.
    /// </summary>
    public int pointsUp;
    public int pointsMid;
    public int pointsDown;

    /// <summary>
    /// Names of the hand made in each row, set alongside the points.
    /// </summary>
    protected string handUp;
    protected string handMid;
    protected string handDown;

    /// <summary>
    /// Copied from uiMgr in Start; together with dealeryou it decides whether EnemyNext runs the
    /// AI's reveal straight after its last turn.
    /// </summary>
    protected bool enemyFantasy;
    /// <summary>
    /// Records the coin flip from ChooseDealer; unlike yourTurn, nothing here clears it during the
    /// round.
    /// </summary>
    protected bool dealeryou;

    protected int[] enemyStrengthDown;
    protected int[] enemyStrengthMid;
    protected int[] enemyStrengthUp;

    /// <summary>
    /// Both flags are only set and read through the getter and setter pairs near the end of the
    /// class.
    /// </summary>
    protected bool currentmoving = false;
    protected bool clicking = false;

    /// <summary>
    /// The five hand slots; toFoldZone searches them in order 1 to 5 for the card to discard.
    /// </summary>
    public GameObject handZone1;
    public GameObject handZone2;
    public GameObject handZone3;
    public GameObject handZone4;
    public GameObject handZone5;
    /// <summary>
    /// Every value dealt to the player this round, appended in deal order; nothing here removes
    /// from it.
    /// </summary>
    List<int> hand1 = new List<int>();

    /// <summary>
    /// Card values currently in the top, middle and bottom rows, read by the strength evaluators.
    /// </summary>
    List<int> upZone = new List<int>();
    List<int> midZone = new List<int>();
    List<int> downZone = new List<int>();

    /// <summary>
    /// Indexed directly by the dealt card value, so it needs an entry for every value DealCard can
    /// return.
    /// </summary>
    public List<Sprite> cardImages = new List<Sprite>();

    /// <summary>
    /// Parsed card used by returnStrength: suit is the block 0 to 3 the value falls in, rank is the
    /// position within that block with 0 raised to 13, and number keeps the raw value.
    /// </summary>
    public class Card
    {
        public int suit;
        public int rank;
        public int number;
    }
   
    /// <summary>
    /// Hides the three row labels until a row is scored, then copies whether the AI is in fantasy
    /// from uiMgr into both aiMgr and enemyFantasy; EnemyNext reads both later.
    /// </summary>
    void Start()
    {
        downResults.SetActive(false);
        midResults.SetActive(false);
        upResults.SetActive(false);

       
            if(uiMgr.isEnemyFantasy())
            {
                aiMgr.fantasyturn = true;
                enemyFantasy = true;
            }
            else
            {
                aiMgr.fantasyturn = false;
                enemyFantasy = false;
            }



    }

    void Update()
    {

        // Because && binds tighter than ||, this reads ((no cards left, opening phase, not moving)
        // or (one card left, pineapple phase)), and then also requires started and not moving.
        // Example: dealThree puts 3 cards in hand, and placing two leaves handAmount at 1, so the
        // button appears.
        if(((((handAmount == 0) && !pineappleturn && !moving)) || handAmount == 1 && pineappleturn) && started && !moving)
        {
            if (!fantasyturn)
            {
                nextButton.SetActive(true);
                // Making it the last sibling draws it above the other UI elements under the same
                // parent.
                nextButton.transform.SetAsLastSibling();
            }

            else

            {
                // In a fantasy round the separate fantasy button is used instead; it appears once
                // 13 of the 14 cards are placed and one is left.
                fantasyButton.SetActive(true);  
            }
        }
        else
        {
            if (!fantasyturn)
            {
                nextButton.SetActive(false);
            }

            else

            {
                fantasyButton.SetActive(false);
            }

        }

       
    }

    //----------------------------------------------FUNCTIONS---------------------------------------------

    #region RoundStarting
    public void RoundStart()//begins round.
    {
       
		// The dealer must be picked first, because the normal deal below branches on yourTurn.
		ChooseDealer();
		// Until this is set, Update never shows the button.
		started = true;

       
            // A fantasy round deals all 14 cards at once. pineappleturn is set so that Update
            // waits for a single leftover card, and the scMgr panel size is raised to 14 to match.
            if (uiMgr.isfantasy())
            {
            pineappleturn = true;
            fantasyturn = true;

            scMgr._PANEL_HAND_SIZE = 14;

            playerHandCards += 14;

           

            for (int i = 0; i < 14; i++)
                {

                    // Each card gets a full-size object for dragging and a mini copy, linked to it
                    // through smallCard.
                    GameObject cardObj = Instantiate(card);
                    GameObject cardObjMini = Instantiate(smallCard);
                    Dragable cardScr = cardObj.transform.GetChild(0).GetComponent<Dragable>();





                    int tempCardValue = cManager.DealCard();
                    hand1.Add(tempCardValue);

                    cardScr.cardValue = tempCardValue;
                    cardObjMini.GetComponent<MiniCard>().value = tempCardValue;
                    handAmount++;

                    cardScr.smallCard = cardObjMini;

                   
                    // realNumber shifts each value down by one within its block of 13 and moves
                    // the block's first value to the block's end. Examples: 13 becomes 25, 14
                    // becomes 13, 0 becomes 12, 51 becomes 50.
                    if ((tempCardValue == 0) || (tempCardValue == 13) || (tempCardValue == 26) || (tempCardValue == 39))
                    {

                        cardScr.realNumber = tempCardValue + 12;
                        cardObjMini.GetComponent<MiniCard>().realValue = tempCardValue + 12;
                    }
                    else
                    {

                        cardScr.realNumber = tempCardValue - 1;
                        cardObjMini.GetComponent<MiniCard>().realValue = tempCardValue - 1;

                    }







                    // cardNumber is the value's position within its block, with 0 shown as 13, the
                    // same rank scale returnStrength uses. Example: 27 falls in 26–38 and gives 1;
                    // 39 gives 0, which then becomes 13.
                    if ((tempCardValue > 12) && (tempCardValue < 26))
                    {

                        cardScr.cardNumber = tempCardValue - 13;
                        cardObjMini.GetComponent<MiniCard>().cardNumber = tempCardValue - 13;


                    }
                    else if ((tempCardValue > 25) && (tempCardValue < 39))
                    {

                        cardScr.cardNumber = tempCardValue - 26;
                        cardObjMini.GetComponent<MiniCard>().cardNumber = tempCardValue - 26;

                    }
                    else if ((tempCardValue > 38) && (tempCardValue < 52))
                    {

                        cardScr.cardNumber = tempCardValue - 39;
                        cardObjMini.GetComponent<MiniCard>().cardNumber = tempCardValue - 39;

                    }
                    else
                    {
                        cardScr.cardNumber = tempCardValue;
                        cardObjMini.GetComponent<MiniCard>().cardNumber = tempCardValue;
                    }
                    if (cardScr.cardNumber == 0)
                    {
                        cardScr.cardNumber = 13;
                        cardObjMini.GetComponent<MiniCard>().cardNumber = 13;
                    }
                    // Both objects show the sprite for the raw value. SetParent with false keeps
                    // each card's local layout relative to its new parent rather than its world
                    // position.
                    cardObj.transform.GetChild(0).GetComponent<Image>().sprite = cardImages[tempCardValue]; 
                    cardObjMini.transform.GetComponent<Image>().sprite = cardImages[tempCardValue];
                    cardObjMini.transform.SetParent(miniHand.transform, false);
                    cardObj.transform.SetParent(fantasyHand.transform, false);
                }
            
               
        }

        else

            {
            // Player dealt first: only the player gets cards now, and the AI's first five come
            // with the first nextTurn.
            if (yourTurn)
			{
                Debug.Log("***************************************************************************************");

                playerHandCards += 5;
				for (int i = 0; i < 5; i++) {

					GameObject cardObj = Instantiate (card);
					Dragable cardScr = cardObj.transform.GetChild (0).GetComponent<Dragable> ();



					int tempCardValue = cManager.DealCard();
                    hand1.Add(tempCardValue);
                 cardScr.cardValue = tempCardValue;
					handAmount++;
					cardObj.transform.GetChild (0).GetComponent<Image> ().sprite = cardImages[tempCardValue]; 
					// The slot index 0 to 4 is stored on the card and used to ask uiMgr for the
					// slot that becomes its parent.
					cardScr.correspondingHand = i;

					cardObj.transform.SetParent (uiMgr.getHandPosition (cardScr.correspondingHand).transform, false);
      
                }

			} 
			else
			{
				// AI dealt first: it receives and plays its five before the player's cards are
				// created, which moves activeTurn from 0 to 1.
				enemyHandCards += 5;
				EnemyNext ();

				playerHandCards += 5;
				for (int i = 0; i < 5; i++) {

					GameObject cardObj = Instantiate (card);
					Dragable cardScr = cardObj.transform.GetChild (0).GetComponent<Dragable>();



					int tempCardValue = cManager.DealCard();
                    hand1.Add(tempCardValue);
                cardScr.cardValue = tempCardValue;
					handAmount++;
					cardScr.correspondingHand = i;




					cardObj.transform.GetChild (0).GetComponent<Image> ().sprite = cardImages[tempCardValue];
             

					cardObj.transform.SetParent (uiMgr.getHandPosition (cardScr.correspondingHand).transform, false);

              

				}
			}
        handPanelEnabler();
        }
        
    }

    private void ChooseDealer()//chooses who starts the round.
    {
        // With int arguments Random.Range excludes the upper bound, so this is an even pick
        // between 0 and 1.
        if (UnityEngine.Random.Range(0, 2) == 1)
        {
            yourTurn = true;

            dealeryou = true;
        }
        else
        {

            yourTurn = false;

            dealeryou = false;


        }
    }
    #endregion
    #region NextTurn
    /// <summary>
    /// Advances the round once the player has finished placing, and the order of branches matters.
    /// Trace with the AI dealt first: AI 5 and player 5, then four calls bring both to 7, 9, 11 and
    /// 13; on the fifth call enemyHandCards is 13 and the first branch settles the round. With the
    /// player dealt first, the player reaches 13 first, and the second branch gives the AI its last
    /// two cards, whose final step calls results.
    /// </summary>
    public void nextTurn()
    {
		// The AI already holds all its cards, so the round ends here: rows are locked, full rows
		// are labelled, and both sides' results are computed.
		if (enemyHandCards == 13) {
            blockCards();
			CheckCompleted ();
			resultsShown = true;
			aiMgr.Results ();
			results ();

            


		}
        else if(playerHandCards == 13)
        {
			// Player finished first: the AI gets its last two cards, and EnemyNext runs its step
			// 4, which calls results because playerHandCards is 13.
			enemyHandCards += 2;
			EnemyNext ();

			blockCards ();

            CheckCompleted();
            resultsShown = true;

        }

		else if (pineappleturn) 
        {
            // The turn advances only when exactly one card is left in hand; with any other count
            // this branch does nothing beyond the scMgr call.
            scMgr.make3HandMembers();
            if (handAmount == 1) {
                // The fold must come before blockCards so the leftover card has left the hand
                // slots. toFoldZone doesn't touch handAmount, so it is lowered here to 0, and the
                // three new cards then raise it to 3.
                toFoldZone();
                blockCards();
                CheckCompleted ();
                handAmount = (handAmount - 1);
				enemyHandCards += 2;
				EnemyNext ();
                dealThree ();
            }



        }
		
		else if (handAmount == 0)
		{ 
            // Opening phase finished: the five placed cards are locked, and every later deal is
            // three cards.
            scMgr.make3HandMembers();
		
			
			blockCards ();
            CheckCompleted ();
            pineappleturn = true;



			// If the player was dealt first, the AI now receives its first five; otherwise it
			// already has them and gets its first two.
			if (yourTurn) {
				enemyHandCards += 5;
				EnemyNext ();
				// Cleared so that yourTurn plays no further part in this round.
				yourTurn = false;
				dealThree ();
                
				
			} else {
				enemyHandCards += 2;
				EnemyNext ();
				dealThree ();
			}
             

		}
        
    }

    /// <summary>
    /// Deals three cards into hand slots 0 to 2 but adds only 2 to playerHandCards, because one of
    /// the three goes to the fold zone before the next deal.
    /// </summary>
    public void dealThree()
    {
        playerHandCards += 2;
        for (int i = 0; i < 3; i++)
        {

            GameObject cardObj = Instantiate(card);
            Dragable cardScr = cardObj.transform.GetChild(0).GetComponent<Dragable>();



            int tempCardValue = cManager.DealCard();
            hand1.Add(tempCardValue);
            cardScr.cardValue = tempCardValue;
            handAmount++;
            cardScr.correspondingHand = i;


            cardObj.transform.GetChild(0).GetComponent<Image>().sprite = cardImages[tempCardValue];


            cardObj.transform.SetParent(uiMgr.getHandPosition(cardScr.correspondingHand).transform, false);



        }
    }

    /// <summary>
    /// Locks every card already in the three rows and the discard zone by disabling its Dragable
    /// and marking its CardScript blocked, so earlier placements can't be moved. Each child of
    /// these zones must have a first child carrying both components, or the call throws.
    /// </summary>
    public void blockCards()
    {
        foreach (Transform child in downHand.transform)
        {
            child.GetChild(0).GetComponent<Dragable>().enabled = false;
            child.GetChild(0).GetComponent<CardScript>().blocked = true;
        }
            foreach (Transform child in midHand.transform)
        {
            child.GetChild(0).GetComponent<Dragable>().enabled = false;
            child.GetChild(0).GetComponent<CardScript>().blocked = true;
        }
            foreach (Transform child in upHand.transform)
        {
            child.GetChild(0).GetComponent<Dragable>().enabled = false;
            child.GetChild(0).GetComponent<CardScript>().blocked = true;

        }
            foreach(Transform child in discardZone.transform)
        {
            child.GetChild(0).GetComponent<Dragable>().enabled = false;
            child.GetChild(0).GetComponent<CardScript>().blocked = true;
        }

    }

    /// <summary>
    /// Labels each row once scMgr reports it full: 3 cards in the top row, 5 in the middle and
    /// bottom. Rows that aren't full are skipped, so the evaluators are never handed too few cards
    /// from here.
    /// </summary>
    public void CheckCompleted()
    {



        if (scMgr.getPanelUpMembers() == 3)
        {
            // The top row uses its own three-card evaluator and passes the whole array, because
            // its points depend on the paired rank as well as the category.
            int[] tempStrength = returnTopStrength(upZone);

            displayUpHand(tempStrength);

        }


        if (scMgr.getPanelMidMembers() == 5)
        {
            int[] tempStrength = returnStrength(midZone);

            displayMidHand(tempStrength[0]);

        }
        
        

        if (scMgr.getPanelDownMembers() == 5)
        {
            int[] tempStrength = returnStrength(downZone);
            displayDownHand(tempStrength[0]);
        }

          
    }
    #endregion


    #region ZoneTrackers
    /// <summary>
    /// Appends a card value to the top-row list; the middle and bottom versions work the same way.
    /// </summary>
    public void placeUp(int cardNum)
    {
        upZone.Add(cardNum);
    }

    public void placeMid(int cardNum)
    {
        midZone.Add(cardNum);
    }

    public void placeDown(int cardNum)
    {
        downZone.Add(cardNum);
    }

    public void placeHand()
    {
        // Counterpart to removeHand; the count it keeps decides whether Update shows the button.
        handAmount++;
    }
    public void movingON()
    {
        moving = true;
    }

    public void movingOFF()
    {
        moving = false;
    }

        /// <summary>
        /// List.Remove drops only the first matching value and does nothing if the value isn't
        /// there.
        /// </summary>
        public void removeUp(int cardNum)
    {
        upZone.Remove(cardNum);
    }

    public void removeMid(int cardNum)
    {
        midZone.Remove(cardNum);
    }

    public void removeDown(int cardNum)
    {
        downZone.Remove(cardNum);
    }

    public void removeHand()
    {
        handAmount--;
    }

    public int getHandAmount()
    {
        return handAmount;
    }
    #endregion



    #region ResultsStrengths




    /// <summary>
    /// Settles the player's side: folds the leftover hand card, locks everything, scores all three
    /// rows, then checks that the rows are in order. The bottom must not lose to the middle, and
    /// the middle must not lose to the top; fight returns 1 only when its second argument wins, so
    /// ties pass. If the order holds, names, points and strengths go to uiMgr and fantasy is
    /// granted or refused; otherwise the hand fouls and fantasy is turned off.
    /// </summary>
    public void results()
    {
      

        toFoldZone();

        blockCards();


        // Assumes every row is full: returnStrength reads five values and returnTopStrength reads
        // three.
        int[] strengthDown = returnStrength(downZone);
        int[] strengthMid = returnStrength(midZone);
        int[] strengthUp = returnTopStrength(upZone); 




        displayDownHand(strengthDown[0]);
        displayMidHand(strengthMid[0]);

        displayUpHand(strengthUp);

        // Comparing a six-slot middle array with a four-slot top array works because fight walks
        // only the defense array's length, and both evaluators use the same category numbers 1, 2
        // and 4.
        if(fight(strengthDown, strengthMid) != 1)
        {
            if(fight(strengthMid, strengthUp) != 1)
            {

            uiMgr.playerUp(handUp, pointsUp);
            uiMgr.playerMid(handMid, pointsMid);
            uiMgr.playerDown(handDown, pointsDown);

            uiMgr.setPlayerStrengthDown(strengthDown);
            uiMgr.setPlayerStrengthMid(strengthMid);
            uiMgr.setPlayerStrengthUp(strengthUp);

            

            if(!fantasyturn)
            {

            // Entering fantasy needs trips in the top row, or a pair ranked 11 or higher on the 1
            // to 13 scale. Example: a top of [2, 12, 5, 0] qualifies, while [2, 10, 5, 0] does
            // not.
            if(strengthUp[0] >= 4 || strengthUp[0] >= 2 &&  strengthUp[1] >= 11)
            {

                    uiMgr.activateFantasy();

            }
            else
            {
                uiMgr.deactivateFantasy();
            }

            }

            else
            {
                        // Staying in fantasy is stricter: the top evaluator only produces
                        // categories 1, 2 and 4, so this test requires trips.
                        if (strengthUp[0] >= 3)
                        {

                            uiMgr.activateFantasy();

                        }
                        else
                        {
                            uiMgr.deactivateFantasy();
                        }


                    }
                }
                
                else
                {

                    //UP WINS
                    uiMgr.p_Foul();

                uiMgr.deactivateFantasy();
                }


            }
                else
                {

                //MID WINS
                    uiMgr.p_Foul();

                uiMgr.deactivateFantasy();
            


                }
            // Invoke finds the method by its name string, so getResults must keep that exact name.
            Invoke("getResults", 0.2f);
                

                    
            

     }

    /// <summary>
    /// Scores a five-card row into a six-slot array: slot 0 is the category listed in the comment
    /// below, later slots hold tie-break ranks, and unused slots stay 0. The list must hold exactly
    /// five values, because fewer makes myHand[i] fail and more overruns ranks. Two rank copies are
    /// kept: ranks holds raw positions 0 to 12 for sequence checks, while Card.rank and rankcheck
    /// use 1 to 13 with 0 raised to 13.
    /// </summary>
    public int[] returnStrength(List<int> checkingZone)
    {
        int[] ranks = new int[5];
        List<Card> myHand = new List<Card>(5);

        int[] strength = new int[6];
        int[] suitCount = new int[4];
        // Rows of (rank, count), one per distinct rank in order of first appearance; rows past the
        // last distinct rank stay (0, 0).
        int[,] rankcheck = new int[5, 2];

        int idx = 0;

        // Values 13–25 are suit 1, 26–38 suit 2, 39–51 suit 3 and anything else suit 0; ranks[j]
        // is stored before 0 is raised to 13.
        for (int j = 0; j < checkingZone.Count; j++) {
            Card tempCard = new Card();
            if ((checkingZone[j] > 12) && (checkingZone[j] < 26))
            {
				tempCard.rank = checkingZone[j] - 13;
                ranks[j] = tempCard.rank;
                if (tempCard.rank == 0)
                {
                    tempCard.rank = 13;
                }
                tempCard.suit = 1;
                tempCard.number = checkingZone[j];
            }
            
            else if ((checkingZone[j] > 25) && (checkingZone[j] < 39))
            {
                tempCard.rank = checkingZone[j] - 26;
                ranks[j] = tempCard.rank;
                if (tempCard.rank == 0)
                {
                    tempCard.rank = 13;
                }
                tempCard.suit = 2;
                tempCard.number = checkingZone[j];
            }

            else if ((checkingZone[j] > 38) && (checkingZone[j] < 52))
            {
                tempCard.rank = checkingZone[j] - 39;
                ranks[j] = tempCard.rank;
                if (tempCard.rank == 0)
                {
                    tempCard.rank = 13;
                }
                tempCard.suit = 3;
                tempCard.number = checkingZone[j];
            }
            else
            {
                tempCard.rank = checkingZone[j];                         
                ranks[j] = tempCard.rank;
                if (tempCard.rank == 0)
                {
                    tempCard.rank = 13;
                }

				tempCard.suit = 0;
                tempCard.number = checkingZone[j];
			}
                
            myHand.Add(tempCard);
            
		}


        // Row 0 is seeded with the first card's rank and a count of 0; the first pass below finds
        // and counts that card, so idx ends at the number of distinct ranks minus one. Example:
        // ranks 5,5,9,9,2 give rows (5,2), (9,2), (2,1) and idx 2.
        rankcheck[idx, 0] = myHand[0].rank;
        bool exist = false;


		//Strength competition. High card = 1, 1 pair = 2, 2 pairs = 3, 3ofKind = 4,
		//5 in order = 5, flush = 6, full house = 7, 4 of kind = 8, str8flush = 9, royal flush = 10

		//Count suits

		for (int i = 0; i < 5; i++) {
			if (myHand [i].suit == 0) {
				suitCount [0] += 1;
			} 
			else if (myHand [i].suit == 1) {
				suitCount [1] += 1;
			}
			else if (myHand [i].suit == 2) {
				suitCount [2] += 1;
			}
			else if (myHand [i].suit == 3) {
				suitCount [3] += 1;
			}


			//Count rank
			
			
			for (int j = 0; j <= idx; j++)
            {
                if (myHand[i].rank == rankcheck[j, 0])
                {
                    rankcheck[j, 1] += 1;
                    exist = true;
 

                }
            }


            if (!exist)
            {
                idx++;
                rankcheck[idx, 0] = myHand[i].rank;
                rankcheck[idx, 1] = 1;
            }
            exist = false;


	}

        //Get numeric values of these counts:
        int mostOfAKind = 0;
        // Walks all five rows, where empty rows have count 0 and match nothing. A pair found after
        // a triple, or a triple after a pair, marks a full house whichever order the rows are in.
        bool pairFound = false, twoPairs = false;
        bool threeOfKind = false;
        bool fullHouse = false;
        for (int i = 0; i < 5; i++)
        {
            if (rankcheck[i, 1] == 2) //PAIR
            {
                if (pairFound)    //if a pair exists already, 
                {               //2 pairs exists!
                    twoPairs = true;
                }
                    if (threeOfKind)
                    {
					    //3ofKind AND Pair = full house
                        fullHouse = true;

                    }
                    else
                    {
                        pairFound = true;
                    }
                    

            }
            else if (rankcheck[i, 1] == 3)  //TRIPLE
            {
                threeOfKind = true;
                if (pairFound)  //if the pair exists already, 
                {           //3ofkind with pair exists!
                    fullHouse = true;
                }
            }
            
            
            if (rankcheck[i, 1] > mostOfAKind)
            {
                mostOfAKind = rankcheck[i, 1];   //find greatest repetition count
            }
        }



        //FINDS SEQUENCES & FLUSHES
        int checkFlush = 0;

        // checkFlush ends as the largest number of cards sharing one suit, so a value of 5 means a
        // flush.
        for (int i = 0; i < 4; i++)
        {
            if (suitCount[i] > checkFlush)
                checkFlush = suitCount[i];
        }

        // The raw positions are sorted, and seqCount counts consecutive steps between neighbours,
        // so seqCheck reaching 4 means five in a row. Example: 3,4,5,6,7 gives 4; 3,4,4,5,6 resets
        // at the repeat and peaks at 2.
        Array.Sort(ranks);
        int seqCheck = 0, iter = 1, seqCount = 0;

        for (; iter < ranks.Length; iter++)
        {
            if ((ranks[iter - 1] == (ranks[iter] - 1)) || ( (ranks[iter-1] == 0) && (ranks[iter] - 1 == 10) ) )
            {
                seqCount++;

            }
            else
            {
                seqCount = 0;
            }
            if (seqCount > seqCheck)
                seqCheck = seqCount;



        }

        List<int> kickers = new List<int>();

        // Sorted raw positions 0,9,10,11,12 are the case where the 0 card sits above 12, so that
        // case is counted as a straight directly.
        if (ranks[0] == 0 && ranks[1] == 9 && ranks[2] == 10 && 
            ranks[3] == 11 && ranks[4] == 12)
        {
            seqCheck = 4;

        }

        // After sorting, the first 0 always sits at index 0, so 13 is written there; the array is
        // not re-sorted, so branches that read ranks in place see 13 first. Example: 0,1,2,3,4
        // becomes 13,1,2,3,4.
        for (int i = 0; i < ranks.Length; i++)
        {

            if (ranks[i] == 0)
                ranks[0] = 13;
        }





        //mostOfAKind, expresses the best repetition count!
        //twoPairs true if another pair was found
        if (seqCheck == 4 && checkFlush == 5)
        {
            // After the step above, 13 followed by 9 can only come from raw 0,9,10,11,12, the
            // highest straight.
            if(ranks[0] == 13 && ranks[1] == 9)
            {
                strength[0] = 10; //ROYAL FLUSH
            }
            else
            {
            strength[0] = 9; //seqFlush

            // For any other straight flush the tie-break is the last slot; raw 0,1,2,3,4 gives 4
            // here, so it ranks lowest.
            strength[1] = ranks[4];
            }

        }

        else if (mostOfAKind == 4)
        {
            strength[0] = 8;   //4OfKind
            // strength[1] is the rank held four times and strength[2] the single kicker, both on
            // the 1 to 13 scale.
            for(int i = 0; i < 5; i++)
            {
                if (rankcheck[i, 1] == 4)
                {
                    strength[1] = rankcheck[i, 0];
                }
                else if(rankcheck[i,1] == 1)
                {
                    strength[2] = rankcheck[i, 0];

                }
            }


        }

        else if (fullHouse)
        {
            strength[0] = 7;   //fullHouse
            // A full house has only two distinct ranks, in rows 0 and 1; row 2 is empty with count
            // 0 and matches neither test.
            for (int i = 0; i < 3; i++)
            {
                if(rankcheck[i,1] == 3)
                {
                    strength[1] = rankcheck[i, 0];
                }
                else if (rankcheck[i,1] == 2)
                {
                    strength[2] = rankcheck[i, 0];
                }
            }
        }

        else if (checkFlush == 5)
        {
            // Raises every 0 to 13 and re-sorts, so slots 1 to 5 list the five ranks from highest
            // to lowest.
            for (int i = 0; i < ranks.Length; i++)
            {
                if (ranks[i] == 0)
                ranks[i] = 13;
                Array.Sort(ranks);
            }
            strength[0] = 6;   //flush
            strength[1] = ranks[4];
            strength[2] = ranks[3];
            strength[3] = ranks[2];
            strength[4] = ranks[1];
            strength[5] = ranks[0];
        }

        else if (seqCheck == 4)  //seq check already applied
        {
            // Reads ranks as left by the 0-to-13 step, unsorted. Example: raw 0,1,2,3,4 gives [5,
            // 4, 3, 2, 1, 13], and raw 0,9,10,11,12 gives [5, 12, 11, 10, 9, 13].
            strength[0] = 5;   //straight
            strength[1] = ranks[4];
            strength[2] = ranks[3];
            strength[3] = ranks[2];
            strength[4] = ranks[1];
            strength[5] = ranks[0];
        }


        else if (threeOfKind)
        {
            // strength[1] is the tripled rank; the remaining rows feed strength[2] and
            // strength[3].
            strength[0] = 4;   //3OfKind
            for(int i = 0; i < 5; i++)
            {

                if(rankcheck[i ,1] == 3)
                {
                    strength[1] = rankcheck[i, 0];
                }
                else if (rankcheck[i,0] > strength[2])
                {
                   
                    strength[3] = strength[2];
                    strength[2] = rankcheck[i, 0];
                }
                else
                    strength[3] = rankcheck[i, 0];
            }
            
        }

        else if (twoPairs) //2 pairs, no 3 of kind or whatever
        {
            // strength[1] ends as the higher pair rank, strength[2] the lower one and strength[3]
            // the single kicker; empty rows have count 0 and are skipped. Example: rows (5,2),
            // (9,2), (2,1) give [3, 9, 5, 2, 0, 0].
            strength[0] = 3;   //2 pairs
            for (int i = 0; i < 5; i++)
            {

                if (rankcheck[i, 1] == 2)
                {
                    if(rankcheck[i,0] > strength[1])
                    {
                        strength[2] = strength[1];
                        strength[1] = rankcheck[i, 0];

                    }
                    else
                    strength[2] = rankcheck[i, 0];
                }
                else if (rankcheck[i, 1] == 1)
                    strength[3] = rankcheck[i, 0];
            }

        }





        else if (pairFound)
        {
            // Every row that isn't the pair goes into kickers, including the one empty row with
            // rank 0. Sorting descending puts that 0 last, so slots 2 to 4 get the three real
            // kickers. Example: ranks 7,7,13,4,2 give [2, 7, 13, 4, 2, 0].
            strength[0] = 2;   //1pair
            for (int i = 0; i < 5; i++)
            {
                if(rankcheck[i,1] == 2)
                {
                    strength[1] = rankcheck[i, 0];

                }
                else
                    kickers.Add(rankcheck[i, 0]);
            }
            kickers.Sort();
            kickers.Reverse();

         
                strength[2] = kickers[0];
                strength[3] = kickers[1];
                strength[4] = kickers[2];
           
        }


        else
        {
            // Same ordering as the flush branch: 0 is raised to 13 before sorting, and slots 1 to
            // 5 run from high to low.
            for (int i = 0; i < ranks.Length; i++)
            {
                if (ranks[i] == 0)
                    ranks[i] = 13;
                Array.Sort(ranks);
            }
            strength[0] = 1;   //Highcard
            strength[1] = ranks[4];
            strength[2] = ranks[3];
            strength[3] = ranks[2];
            strength[4] = ranks[1];
            strength[5] = ranks[0];
        }

            return strength;
    }

    /// <summary>
    /// Scores the three-card top row into a four-slot array, using the same category numbers as
    /// returnStrength for high card (1), pair (2) and trips (4). The list is copied first, so
    /// mapping values to ranks leaves the caller's upZone unchanged. It reads indexes 0 to 2, so
    /// the list needs at least three values; ranks end on the 1 to 13 scale.
    /// </summary>
    public int[] returnTopStrength(List<int> checkingZone)
    {
        bool match2 = false;
        bool match3 = false;
        int matchNum = 0;

        int[] strength = new int[4];
        checkingZone = new List<int>(checkingZone);

        for (int j = 0; j < checkingZone.Count; j++)
        {
            if ((checkingZone[j] > 12) && (checkingZone[j] < 26))
            {
                checkingZone[j] = checkingZone[j] - 13;
                if (checkingZone[j] == 0)
                {
                    checkingZone[j] = 13;
                }
            }

            else if ((checkingZone[j] > 25) && (checkingZone[j] < 39))
            {
                checkingZone[j] = checkingZone[j] - 26;
                if (checkingZone[j] == 0)
                {
                    checkingZone[j] = 13;
                }
            }

            else if ((checkingZone[j] > 38) && (checkingZone[j] < 52))
            {
                checkingZone[j] = checkingZone[j] - 39;
                if (checkingZone[j] == 0)
                {
                    checkingZone[j] = 13;
                }
            }


            else
            {
            if (checkingZone[j] == 0)
            {
                checkingZone[j] = 13;
            }
            }
            
        }



        // Tests the three possible matching pairs in turn, and matchNum takes the shared rank.
        // When the first two match and the third matches too, it is trips.
        if (checkingZone[0] == checkingZone[1])
        {
            matchNum = checkingZone[1];
            if (checkingZone[1] == checkingZone[2])
            {
                match3 = true;
            }
            else
                match2 = true;
        }
            
            else if (checkingZone[0] == checkingZone[2])
            {
                matchNum = checkingZone[0];
                match2 = true;
            }
            else if(checkingZone[1] == checkingZone[2])
                {
                matchNum = checkingZone[1];
                match2 = true;
                }




        if(match3)
        {
            strength[0] = 4;
            strength[1] = matchNum;

        }
        else if(match2)
        {
            // strength[2] is the one card that doesn't match the pair. Example: ranks 12,4,12 give
            // [2, 12, 4, 0].
            strength[0] = 2;
            strength[1] = matchNum;
            for(int i = 0; i < checkingZone.Count; i++)
            {
                if(checkingZone[i] != matchNum)
                {
                    strength[2] = checkingZone[i];
                }
            }
        }

        else
        {

            // No 0 remains after the mapping above, so this only sorts; slots 1 to 3 then hold the
            // ranks from highest to lowest.
            for (int i = 0; i < checkingZone.Count; i++)
            {
                if (checkingZone[i] == 0)
                {
                    checkingZone[i] = 13;
                }
                checkingZone.Sort();

            }


            checkingZone.Sort();
            strength[0] = 1;
            strength[1] = checkingZone[2];
            strength[2] = checkingZone[1];
            strength[3] = checkingZone[0];
        }

        return strength;

    }

    /// <summary>
    /// Compares two strength arrays and returns 0 if attack is stronger, 1 if defense is stronger
    /// and 2 if they are equal. Slot 0 decides first, then each tie-break slot in turn up to
    /// defense's length, so attack must be at least as long as defense. Example: [2, 9, ...]
    /// against [2, 7, ...] returns 0 at slot 1.
    /// </summary>
    public int fight(int[] attack, int[] defense)
    {
        if (attack[0] > defense[0])
            return 0;
        else if (defense[0] > attack[0])
            return 1;
        else
        {

            for (int i = 1; i < defense.Length; i++)
            {
                if (attack[i] > defense[i])
                    return 0;
                else if (defense[i] > attack[i])
                    return 1;
            }

                return 2;

        }
    }



    #endregion

    #region DisplayHands










    /// <summary>
    /// Shows the bottom-row label and sets pointsDown and handDown from the category; three of a
    /// kind and below score nothing in this row. A value outside 1 to 10 still shows the label but
    /// keeps the previous points and name.
    /// </summary>
    public void displayDownHand(int strength)
    {

      

        downResults.SetActive(true);
        downResults.transform.SetAsLastSibling();

        switch (strength)
        {
            case 10:
                pointsDown = 25;
                handDown = "Royal Flush";
                downResultsText.text = handDown;
                break;

            case 9:
                pointsDown = 15;
                handDown = "Str. Flush";
                downResultsText.text = handDown;
                break;

            case 8:
                pointsDown = 10;
                handDown = "4 of Kind";
                downResultsText.text = handDown;

                break;

            case 7:
                pointsDown = 6;
                handDown = "Full House";
                downResultsText.text = handDown;

                break;

            case 6:
                pointsDown = 4;
                handDown = "Flush";
                downResultsText.text = handDown;

                break;

            case 5:
                pointsDown = 2;
                handDown = "Straight";
                downResultsText.text = handDown;

                break;

            case 4:
                pointsDown = 0;
                handDown = "Three of Kind";
                downResultsText.text = handDown;

                break;

            case 3:
                pointsDown = 0;
                handDown = "Two pair";
                downResultsText.text = handDown;

                break;

            case 2:
                pointsDown = 0;
                handDown = "Pair";
                downResultsText.text = handDown;

                break;

            case 1:
                pointsDown = 0;
                handDown = "High Card";
                downResultsText.text = handDown;

                break;



        }
    }




    

    /// <summary>
    /// Works like displayDownHand for the middle row, with higher points per category and 2 points
    /// for three of a kind. Example: a full house (7) sets pointsMid to 12.
    /// </summary>
    public void displayMidHand(int strength)
    {
      

        midResults.SetActive(true);
        midResults.transform.SetAsLastSibling();

        switch (strength)
        {
            case 10:
                pointsMid = 50;
                handMid = "Royal Flush";
                midResultsText.text = handMid;


                break;

            case 9:

                pointsMid = 30;
                handMid = "Straight Flush";
                midResultsText.text = handMid;

                break;

            case 8:
                pointsMid = 20;
                handMid = "Four of Kind";
                midResultsText.text = handMid;


                break;

            case 7:
                pointsMid = 12;
                handMid = "Full House";
                midResultsText.text = handMid;


                break;

            case 6:
                pointsMid = 8;
                handMid = "Flush";
                midResultsText.text = handMid;


                break;

            case 5:
                pointsMid = 4;
                handMid = "Straight";
                midResultsText.text = handMid;


                break;

            case 4:
                pointsMid = 2;
                handMid = "Three of kind";
                midResultsText.text = handMid;


                break;

            case 3:
                pointsMid = 0;
                handMid = "Two pair";
                midResultsText.text = handMid;


                break;

            case 2:
                pointsMid = 0;
                handMid = "Pair";
                midResultsText.text = handMid;

                break;

            case 1:
                pointsMid = 0;
                handMid = "High Card";
                midResultsText.text = handMid;

                break;
        }
    }






    

    /// <summary>
    /// Sets the top row's name and points from a returnTopStrength array, where points depend on
    /// the rank in strength[1] as well as the category. Trips score 10 at rank 1, one more per
    /// rank, up to 22 at 13; pairs score 1 at rank 5 up to 9 at 13, and nothing below 5. Example:
    /// [2, 8, 3, 0] is a pair worth 4.
    /// </summary>
    public void displayUpHand(int[] strength)
    {
     

        upResults.SetActive(true);
        upResults.transform.SetAsLastSibling();

        switch (strength[0])
        {
            case 4:
                handUp = "3 of kind";
                upResultsText.text = handUp;
                switch (strength[1])
                {
                    case 12:
                        pointsUp = 21;

                        break;
                    case 11:
                        pointsUp = 20;

                        break;
                    case 10:
                        pointsUp = 19;

                        break;
                    case 9:
                        pointsUp = 18;

                        break;
                    case 8:
                        pointsUp = 17;

                        break;
                    case 7:
                        pointsUp = 16;

                        break;
                    case 6:
                        pointsUp = 15;

                        break;
                    case 5:
                        pointsUp = 14;

                        break;
                    case 4:
                        pointsUp = 13;

                        break;
                    case 3:
                        pointsUp = 12;

                        break;

                    case 2:
                        pointsUp = 11;

                        break;

                    case 1:
                        pointsUp = 10;

                        break;

                    case 13:
                    case 0:
                        pointsUp = 22;

                        break;

                };


                break;

            case 2:
                handUp = "Pair";
                upResultsText.text = handUp;

                switch (strength[1])
                {
                    case 12:
                        pointsUp = 8;

                        break;

                    case 11:
                        pointsUp = 7;

                        break;

                    case 10:
                        pointsUp = 6;

                        break;

                    case 9:
                        pointsUp = 5;

                        break;

                    case 8:
                        pointsUp = 4;

                        break;

                    case 7:
                        pointsUp = 3;

                        break;

                    case 6:
                        pointsUp = 2;

                        break;

                    case 5:
                        pointsUp = 1;

                        break;

                    case 13:
                        pointsUp = 9;

                        break;

                    case 0:
                        pointsUp = 9;

                        break;
                    default:
                        pointsUp = 0;

                        break;

                };


                break;

            case 1:
                pointsUp = 0;
                handUp = "High Card";
                upResultsText.text = handUp;

                break;
        }
    }







    #endregion
    #region EnemyArranging


    /// <summary>
    /// Advances the AI by one step per call, chosen by activeTurn, so calls must come in round
    /// order. Steps 0 to 4 are its first five and its four later turns; after step 4 activeTurn
    /// goes back to 0, unless the AI is in fantasy, in which case step 5 (reveal) and step 6
    /// (results) follow. Step 4 is also where the round ends if the player already holds 13 cards.
    /// </summary>
    public void EnemyNext()
    {
       // EnemyNext inkrementaalisesti jokaisen vuoron kanssa.

		switch (activeTurn) {
		case 0:
                // In an AI fantasy round, the AI's fantasy setup runs before its first five.
                if (aiMgr.fantasyturn)
                {
                    aiMgr.enemyFantasy();
                }

            aiMgr.EnemyFirstFive();
			activeTurn++;
		

				break;
		case 1:
			aiMgr.FirstTurn ();
			activeTurn++;
			
				break;
		case 2:
			aiMgr.SecondTurn ();
			activeTurn++;
			
				break;
		case 3:
			aiMgr.ThirdTurn ();
			activeTurn++;
			
				break;
		case 4:
			aiMgr.LastTurn ();


                // When the AI is in fantasy and the player wasn't dealer, the reveal step runs at
                // once by recursion.
                if (aiMgr.fantasyturn)
                {
                    activeTurn++;
                    if(enemyFantasy && !dealeryou)
                    {
                        EnemyNext();
                    }
                   
                }
                else
                {
                    activeTurn = 0;
                }


                // In a player fantasy round, the AI's last turn ends the round, and results waits
                // one second through Invoke.
                if(fantasyturn)
                {
                    aiMgr.Results();
                    Invoke("results", 1.0f);
                }
                if (playerHandCards == 13)
                {


                    // If the AI is in fantasy, this runs whichever step activeTurn now points to:
                    // the reveal, or the results step if the reveal already ran just above.
                    if(!aiMgr.fantasyturn)
                    {
                    results();
                    aiMgr.Results();
                    }
                    else
                    {
                        EnemyNext();
                    }

                }
                
				break;

            case 5:
                aiMgr.fantasyReveal();
                activeTurn++;

                break;

            // Final step of an AI fantasy round: settles both sides and resets activeTurn for the
            // next round.
            case 6:
                aiMgr.Results();
                results();
                activeTurn = 0;
                break;
                



		}
    }

    /// <summary>
    /// Ends the player's fantasy placement: moves the arranged cards from the three fantasy panels
    /// into the real rows, labels them, closes the fantasy UI, then plays the AI's five steps on a
    /// timer. Taking child 0 each time works because SetParent removes the card from the panel,
    /// making the next card child 0. The panels must hold at least 5, 5 and 3 cards, or GetChild
    /// throws.
    /// </summary>
    public void fantasyCheck()
    {

      for (int i = 0; i < 5; i++)
        {

            // The one-argument SetParent keeps each card's world position, unlike the deal code,
            // which passes false.
            fantasyDownPanel.transform.GetChild(0).transform.SetParent(downHand.transform);
            

        }

        for (int i = 0; i < 5; i++)
        {

            fantasyMidPanel.transform.GetChild(0).transform.SetParent(midHand.transform);
            

        }

        for (int i = 0; i < 3; i++)
        {

            fantasyUpPanel.transform.GetChild(0).transform.SetParent(upHand.transform);

        }





        CheckCompleted();
        uiMgr.endFantasy();

        // activeTurn is reset so the five timed calls run steps 0 to 4 in order, 1.1 seconds
        // apart; step 4 then ends the round through the fantasyturn branch in EnemyNext.
        activeTurn = 0;
        Invoke("EnemyNext", 0.5f);
        Invoke("EnemyNext", 1.6f);
        Invoke("EnemyNext", 2.7f);
        Invoke("EnemyNext", 3.8f);
        Invoke("EnemyNext", 4.9f);

    }


    public void enemyFantasyON()
    {
        // Passes the AI's fantasy state through to uiMgr; enemyFantasyOFF below does the same for
        // turning it off.
        uiMgr.enemyFantasyON();
    }

    public void enemyFantasyOFF()
    {
        uiMgr.enemyFantasyOFF();
    }
    /// <summary>
    /// Target of the delayed Invoke in results, which shows the final outcome through uiMgr.
    /// </summary>
    public void getResults()
    {
        uiMgr.displayResults();
    }


    #endregion






    public void cardEnabler()
    {
    }

    public void handPanelEnabler()
    {
    }

    public void setHandAmountTop()
    {
        // A count of 15 matches neither 0 nor 1, so Update hides the next and fantasy buttons
        // until the count changes.
        handAmount = 15;
    }





    /// <summary>
    /// Getter and setters for currentmoving; the clicking methods below mirror them for the
    /// clicking flag.
    /// </summary>
    public bool isCurrentMoving()
    {
        return currentmoving;
    }

    public void currentmove()
    {
        currentmoving = true;
    }

    public void currentStop()
    {
        currentmoving = false;
    }

    public bool isCurrentClicked()
    {
        return clicking;
    }

    public void clickingStart()
    {
        clicking = true;
    }

    public void clickingStop()
    {
        clicking = false;
    }

    /// <summary>
    /// Moves only one card to FoldZone: the first child of the first non-empty hand slot, checked
    /// from 1 to 5. In the pineapple phase exactly one card is left in hand here, so that card is
    /// the one folded; handAmount is left unchanged, and nextTurn lowers it itself.
    /// </summary>
    public void toFoldZone()
    {
        if(handZone1.transform.childCount > 0)
        {
            handZone1.transform.GetChild(0).transform.SetParent(FoldZone.transform);
        }
        else if(handZone2.transform.childCount > 0)
        {
            handZone2.transform.GetChild(0).transform.SetParent(FoldZone.transform);
        }
        else if(handZone3.transform.childCount > 0)
        {
            handZone3.transform.GetChild(0).transform.SetParent(FoldZone.transform);
        }
        else if(handZone4.transform.childCount > 0)
        {
            handZone4.transform.GetChild(0).transform.SetParent(FoldZone.transform);
        }
        else if (handZone5.transform.childCount > 0)
        {
            handZone5.transform.GetChild(0).transform.SetParent(FoldZone.transform);
        }




    }




}
