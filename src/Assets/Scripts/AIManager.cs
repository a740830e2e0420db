/**
 * AIManager.cs
 * 
 * Description:
 * AIManager.cs handles the instructions for the AI who is the second player in
 * the game translating the state of the game and data to give accurate choices
 * pertaining to its performance
 **/
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Class <c>AIManager</c> encompasses all instructions pertaining to the AI
/// </summary>
public class AIManager : MonoBehaviour
{
    /// <summary>
    /// A sub class to aid in the evaluation of the state of the cards
    /// </summary>
    public class Card
    {
        // The suit of the card
        public int suit;

        // The rank of the card
        public int rank;

        // The number of the card
        public int number;
    }

    [SerializeField]
    // A reference to the RoundManager to grab information on the hands
    public RoundManager rdMgr;

    [SerializeField]
    // A reference to the UIManager to alter the UI
    public UIManager uiMgr;

    // A reference to the list of Card GameObjects in the top
    public List<Image> topThree;

    // A reference to the list of Card GameObjects in the middle
    public List<Image> midFive;

    // A reference to the list of Card GameObjects in the bottom
    public List<Image> bottomFive;
    
    // The amount of Cards in the Upper hand
    protected int openUp;

    // The amount of Cards in the Middle hand
    protected int openMid;

    // The amount of cards in the Lower hand
    protected int openDown;

    // The amount of cards correctly placed
    protected int correctPlaced;

    // Checks to see if the hand has a straight in progress
    protected bool straight;

    // The bool value for whether or not the AI is in Fantasy mode
    public bool fantasyturn;

    // The Results Panel for the lower hand
    public GameObject downResults;

    // The text to display the lower hand results
    public Text downResultsText;

    // The Results Panel for the middle hand
    public GameObject midResults;

    // The text to display the middle hand results
    public Text midResultsText;

    // The Results Panel for the upper hand
    public GameObject upResults;

    // The text to display the upper hand results
    public Text upResultsText;

    // Carries the value of the points earned by winning with the top hand
    public int pointsUp;

    // Carries the value of the points earend by winning with the middle hand
    public int pointsMid;

    // Carries the value of the points earned by winning with the lower hand
    public int pointsDown;

    // The string name of the top hand
    protected string handUp;

    // The string name of the middle hand
    protected string handMid;

    // The string name of the lower hand
    protected string handDown;

    // A reference to the CardManager to communicate with the opponent
    public CardManager cManager;

    // The list to reference all of the cards in the enemy's lower hand
    protected List<Card> enemyDown = new List<Card>();

    // The list to reference all of the cards in the enemy's middle hand
    protected List<Card> enemyMiddle = new List<Card>();

    // The list to reference all of the cards in the enemy's upper hand
    protected List<Card> enemyUp = new List<Card>();

    // The list to reference all cards in the enemy's hand at any given time
    private List<Card> currentHand = new List<Card>();

    // Reference to the cardImages
    public List<Sprite> cardImages = new List<Sprite>();

    // Reference to the ranks the AI will want to potentially place down
    protected List<int> waitingDown = new List<int>();

    // Reference to the ranks the AI will want to potentially place in middle
    protected List<int> waitingMid = new List<int>();

    // Reference to the ranks the AI will want to potentially place on top
    protected List<int> waitingUp = new List<int>();

    // The integer tracking the upcoming flush for lower hand
    protected int downFlush = 4;

    // The integer tracking the upcoming flush for middle hand
    protected int midFlush = 4;

    // The integer tracking the upcoming flush for upper hand
    protected int upFlush = 4;

    // The list that will hold the ranks of the cards in the lower hand
    private List<int> downZone = new List<int>();

    // The list that will hold the ranks of the cards in the middle hand
    private List<int> midZone = new List<int>();

    // The list that will hold the ranks of the cards in the upper hand
    private List<int> upZone = new List<int>();

    /// <summary>
    /// Awake is called when the script is being loaded
    /// </summary>
    void Awake()
    {

    }

    /// <summary>
    /// Start is called before the first frame update
    /// </summary>
    void Start()
    {
        for(int i = 0; i < topThree.Count; i++)
        {
            topThree[i].enabled = false;
        }

        // This loop also indexes bottomFive with midFive's count, so bottomFive needs at least as
        // many entries as midFive.
        for(int i = 0; i < midFive.Count; i++)
        {
            midFive[i].enabled = false;
            bottomFive[i].enabled = false;
        }
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {
        
    }

    /// <summary>
    /// Description:
    /// Function <c>EnemyFirstFive</c> assigns the first five cards for the enemy for strategic
    /// placement and predictions regarding said placement
    /// </summary>
    /// <returns>Void</returns>
    public void EnemyFirstFive()
    {
        // Two dimensional array for determining the amount of pairs of each card
        int[,] valuesCheck = new int[5, 2];

        // Array to hold counts for each type of card
        int[] suitCount = new int[4];

        // Checks to number of pairs
        int pairs = 0;

        // Stores the ranks of the cards for easy arrangement for straight testing
        int[] straightValues = { 0, 0, 0, 0, 0 };

        // Deals the first five cards to the AI
        for (int i = 0; i < 5; i++)
        {
            int draw = cManager.DealCard();

            Card temp = new Card();

            // Deck values map to suit = value / 13 and rank = value % 13 for 0 to 51; for example,
            // 30 gives suit 2 and rank 4. Any value outside 13 to 51, including one above 51,
            // falls to the last branch with suit 0 and rank equal to the value. number keeps the
            // raw value.
            if (draw > 12 && draw < 26)
            {
                temp.rank = draw - 13;
                straightValues[i] = temp.rank;
                temp.suit = 1;
                temp.number = draw;
            }
            else if (draw > 25 && draw < 39)
            {
                temp.rank = draw - 26;
                straightValues[i] = temp.rank;
                temp.suit = 2;
                temp.number = draw;
            }
            else if (draw > 38 && draw < 52)
            {
                temp.rank = draw - 39;
                straightValues[i] = temp.rank;
                temp.suit = 3;
                temp.number = draw;
            }
            else
            {
                temp.rank = draw;
                straightValues[i] = temp.rank;
                temp.suit = 0;
                temp.number = draw;
            }
            currentHand.Add(temp);
        }

        // Picks initial rank
        valuesCheck[0, 0] = currentHand[0].rank;

        // Checks to see if there is a pair
        bool checkPair = false;

        // Loop to check for flushes
        for (int i = 0; i < 5; i++)
        {
            if (currentHand[i].suit == 0)
            {
                suitCount[0]++;
            }else if(currentHand[i].suit == 1)
            {
                suitCount[1]++;
            }else if(currentHand[i].suit == 2)
            {
                suitCount[2]++;
            }else if(currentHand[i].suit == 3)
            {
                suitCount[3]++;
            }

            // Cycles through the pairs to check for them
            for (int j = 0; j <= pairs; j++)
            {
                // Row 0 is seeded with the first card's rank and a count of 0, so the first card
                // raises it to 1 instead of opening a new row. pairs is the index of the last row
                // in use, and five cards need at most rows 0 to 4.
                if(currentHand[i].rank == valuesCheck[j, 0])
                {
                    valuesCheck[j, 1]++;
                    checkPair = true;
                }
            }
            if(!checkPair)
            {
                pairs++;
                valuesCheck[pairs, 0] = currentHand[i].rank;
                valuesCheck[pairs, 1] = 1;
            }
            checkPair = false;
        }

        // Unused rows keep a count of 0 and can never win, because row 0 always holds at least 1.
        // Using >= lets a later row with an equal count replace an earlier one.
        int strongestCount = 0;

        int strongestValue = 0;

        bool twoPair = false;

        bool extraPair = false;

        int extraRank = 0;

        for (int i = 0; i < 5; i++)
        {
            if(valuesCheck[i, 1] >= strongestCount)
            {
                // Check to see if there is a second pair
                if(valuesCheck[i, 1] == 2)
                {
                    // A second count-2 row means two pair. Single-card rows in between have a
                    // lower count and do not update strongestValue, so it still holds the first
                    // pair's rank: extraRank becomes the first pair and strongestValue the second.
                    // A triple with a pair never sets extraPair.
                    if(twoPair)
                    {
                        extraPair = true;
                        extraRank = strongestValue;
                    }
                    twoPair = true;
                }
                strongestCount = valuesCheck[i, 1];
                strongestValue = valuesCheck[i, 0];
            }
        }

        int flushSuit = 0;

        int flushNum = 0;
        for(int i = 0; i < suitCount.Length; i++)
        {
            if(suitCount[i] > flushNum)
            {
                flushNum = suitCount[i];
                flushSuit = i;
            }
        }

        Array.Sort(straightValues);

        int stretch = 0;
        int count = 1;

        int maxStretch = 0;

        int topStretch = 0;
        // straightValues is sorted, so stretch counts steps of exactly one. A maxStretch of 4
        // means five consecutive ranks, and equal ranks break a run. Example: 3,4,5,6,9 gives
        // maxStretch 3 and topStretch 6. topStretch follows the last step seen, which in five
        // cards with maxStretch 3 is the top of the four-card run.
        for(; count < straightValues.Length; count++)
        {
            if(straightValues[count - 1] == (straightValues[count] - 1))
            {
                stretch++;
                topStretch = straightValues[count];
            }else
            {
                if(stretch > maxStretch)
                {
                    maxStretch = stretch;
                }
                stretch = 0;
            }
        }
        // A run that reaches the last card never hits the else branch, so it is counted here.
        if(stretch > maxStretch)
        {
            maxStretch = stretch;
        }
        // The first matching branch wins: quads, a made flush or straight, a four-card flush,
        // trips, a four-card run, two pair, a three-card flush, a pair, then the rest. For
        // example, four cards of one suit go down as a flush draw even when the hand also holds a
        // pair.
        if(strongestCount == 4)
        {
            correctPlaced = 5;
            // The quads go down. A kicker of rank 9 to 12 goes up, any other goes middle. The
            // later branches reuse this rank >= 9 split.
            for(int i = 0; i < 5; i++)
            {
                if(currentHand[i].rank == strongestValue)
                {
                    placeDown(currentHand[i]);
                    waitingDown.Add(currentHand[i].rank);
                }else if(currentHand[i].rank >= 9)
                {
                    placeUp(currentHand[i]);
                    waitingUp.Add(currentHand[i].rank);
                }else
                {
                    placeMid(currentHand[i]);
                    waitingMid.Add(currentHand[i].rank);
                }
            }
            currentHand.Clear();
        }else if(flushNum == 5 || maxStretch == 4)
        {
            // All five cards go down, so openDown ends at 5. The turn methods read that as a full
            // bottom row, and the evaluations then send nothing else down.
            correctPlaced = 5;
            for(int i = 0; i < 5; i++)
            {
                placeDown(currentHand[i]);
            }
            currentHand.Clear();
            openDown = 5;
        }
        else if (flushNum == 4)
        {
            correctPlaced = 4;
            // Later cards of this suit are sent down by the evaluations while openDown is below 5.
            downFlush = flushSuit;
            for (int i = 0; i < 5; i++)
            {
                if(currentHand[i].suit == flushSuit)
                {
                    placeDown(currentHand[i]);
                }
                else if(currentHand[i].rank >= 9)
                {
                    placeUp(currentHand[i]);
                    waitingUp.Add(currentHand[i].rank);
                }else
                {
                    placeMid(currentHand[i]);
                    waitingMid.Add(currentHand[i].rank);
                }
            }
            currentHand.Clear();
            openDown = 4;
        }
        else if(strongestCount == 3)
        {
            // The two other cards are sorted. The lower joins the trips at the bottom and its rank
            // is wanted there too; the higher goes middle.
            correctPlaced = 4;
            waitingDown.Add(strongestValue);
            List<Card> tempCards = new List<Card>();
            for(int i = 0; i < 5; i++)
            {
                if(currentHand[i].rank == strongestValue)
                {
                    placeDown(currentHand[i]);
                }else
                {
                    tempCards.Add(currentHand[i]);
                }
            }
            tempCards.Sort(
                delegate (Card x, Card y)
                {
                    return x.rank.CompareTo(y.rank);
                }
                );
            placeDown(tempCards[0]);
            waitingDown.Add(tempCards[0].rank);
            placeMid(tempCards[1]);
            waitingMid.Add(tempCards[1].rank);
            currentHand.Clear();
        }else if(maxStretch == 3)
        {
            correctPlaced = 4;
            // These are the two ranks that complete five in a row: a run of 5 to 8 wants 9 and 4.
            // Values below 0 or above 12 never match a rank.
            waitingDown.Add(topStretch + 1);
            waitingDown.Add(topStretch - 4);
            for(int i = 0; i < 5; i++)
            {
                if(currentHand[i].rank == topStretch || currentHand[i].rank == (topStretch - 1) || currentHand[i].rank == (topStretch - 2) || currentHand[i].rank == (topStretch - 3))
                {
                    placeDown(currentHand[i]);
                }else if (currentHand[i].rank >= 9)
                {
                    placeUp(currentHand[i]);
                    waitingUp.Add(currentHand[i].rank);
                }
                else
                {
                    placeMid(currentHand[i]);
                    waitingMid.Add(currentHand[i].rank);
                }
            }
            currentHand.Clear();
        }else if(extraPair)
        {
            // Both pair ranks are wanted down. The fifth card is split by the rank >= 9 rule.
            correctPlaced = 4;
            waitingDown.Add(strongestValue);
            waitingDown.Add(extraRank);
            for(int i = 0; i < 5; i++)
            {
                if (currentHand[i].rank == strongestValue || currentHand[i].rank == extraRank)
                {
                    placeDown(currentHand[i]);
                }
                else if(currentHand[i].rank >= 9)
                {
                    placeUp(currentHand[i]);
                    waitingUp.Add(currentHand[i].rank);
                }else
                {
                    placeMid(currentHand[i]);
                    waitingMid.Add(currentHand[i].rank);
                }
            }
            currentHand.Clear();
        }else if(flushNum == 3)
        {
            correctPlaced = 3;
            downFlush = flushSuit;
            for (int i = 0; i < 5; i++)
            {
                if (currentHand[i].suit == flushSuit)
                {
                    placeDown(currentHand[i]);
                }
                else if (currentHand[i].rank >= 9)
                {
                    placeUp(currentHand[i]);
                    waitingUp.Add(currentHand[i].rank);
                }
                else
                {
                    placeMid(currentHand[i]);
                    waitingMid.Add(currentHand[i].rank);
                }
            }
            currentHand.Clear();
        }else if(strongestCount == 2)
        {
            // The lowest of the three other cards joins the pair at the bottom and its rank is
            // wanted there.
            correctPlaced = 2;
            waitingDown.Add(strongestValue);
            List<Card> tempCards = new List<Card>();
            for (int i = 0; i < 5; i++)
            {
                if (currentHand[i].rank == strongestValue)
                {
                    placeDown(currentHand[i]);
                }
                else
                {
                    tempCards.Add(currentHand[i]);
                }
            }
            tempCards.Sort(
                    delegate (Card x, Card y)
                    {
                        return x.rank.CompareTo(y.rank);
                    }
                    );
            placeDown(tempCards[0]);
            waitingDown.Add(tempCards[0].rank);
            // Middle cards one rank apart start a middle straight draw. For example, 6 and 7 make
            // waitingMid want 8 and 5, and straight switches the evaluations to extending runs.
            if(((tempCards[1].rank) + 1) == tempCards[2].rank)
            {
                straight = true;
                placeMid(tempCards[1]);
                placeMid(tempCards[2]);
                waitingMid.Add(tempCards[2].rank + 1);
                waitingMid.Add(tempCards[1].rank - 1);
            }else
            {
                placeMid(tempCards[1]);
                placeMid(tempCards[2]);
                waitingMid.Add(tempCards[2].rank);
                waitingMid.Add(tempCards[1].rank);
            }
            currentHand.Clear();
        }
        else
        {
            // No branch above matched, and five cards over four suits put at least two in one
            // suit, so flushNum is exactly 2 here. That leaves exactly three cards in tempCards:
            // the lowest and highest go middle and the middle one goes up.
            correctPlaced = 1;
            downFlush = flushSuit;
            List<Card> tempCards = new List<Card>();
            for (int i = 0; i < 5; i++)
            {
                if (currentHand[i].suit == flushSuit)
                {
                    placeDown(currentHand[i]);
                }else
                {
                    tempCards.Add(currentHand[i]);
                }
            }
            tempCards.Sort(
            delegate (Card x, Card y)
            {
                return x.rank.CompareTo(y.rank);
            }
            );
            placeMid(tempCards[0]);
            waitingMid.Add(tempCards[0].rank);
            placeUp(tempCards[1]);
            waitingUp.Add(tempCards[1].rank);
            placeMid(tempCards[2]);
            waitingMid.Add(tempCards[2].rank);
            currentHand.Clear();
            tempCards.Clear();
        }
        
    }

    /// <summary>
    /// Description:
    /// Function <c>FirstTurn</c> evaluates the slots open to the AI and checks each one
    /// sent to it prioritizing making the lower hand built and throwing garbage away as 
    /// needed
    /// </summary>
    /// <returns>Void</returns>
    public void FirstTurn()
    {
        for (int i = 0; i < 3; i++)
        {
            int draw = cManager.DealCard();

            Card temp = new Card();

            if (draw > 12 && draw < 26)
            {
                temp.rank = draw - 13;
                temp.suit = 1;
                temp.number = draw;
            }
            else if (draw > 25 && draw < 39)
            {
                temp.rank = draw - 26;
                temp.suit = 2;
                temp.number = draw;
            }
            else if (draw > 38 && draw < 52)
            {
                temp.rank = draw - 39;
                temp.suit = 3;
                temp.number = draw;
            }
            else
            {
                temp.rank = draw;
                temp.suit = 0;
                temp.number = draw;
            }
            currentHand.Add(temp);
        }
        // Ascending rank order puts the highest card last, where every scan starts, and puts equal
        // ranks next to each other for the pair check.
        currentHand.Sort(
                delegate (Card x, Card y)
                {
                    return x.rank.CompareTo(y.rank);
                }
                );
        // Each evaluation call places exactly one card and returns, so two calls place two of the
        // three dealt cards and Clear discards the third.
        currentHand = FirstTurnEvaluation(currentHand);
        currentHand = FirstTurnEvaluation(currentHand);
        currentHand.Clear();

        // A row is scored only once it is full: 3 top, 5 middle, 5 bottom. In fantasy mode nothing
        // is displayed until fantasyReveal.
        if (openUp == 3)
        {
            int[] strengthUp = rdMgr.returnTopStrength(upZone);
            if(!fantasyturn)
            {
                displayUpHand(strengthUp);
            }
            
        }

        if (openMid == 5)
        {
            int[] strengthMid = rdMgr.returnStrength(midZone);
            if (!fantasyturn)
            {
                displayMidHand(strengthMid[0]);
            }
        }

        if (openDown == 5)
        {
            int[] strengthDown = rdMgr.returnStrength(downZone);
            if (!fantasyturn)
            {
                displayDownHand(strengthDown[0]);
            }
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>FirstTurnEvaluation</c> is a sub method of the FirstTurn method
    /// which allows Ajax to place cards based on the value of each card, meaning
    /// if the flow of the gameplay makes the eleventh best card the worst for a given
    /// hand, the AI will throw it out if it is unneccesary. Else, it will place it
    /// in the hand anticipating the use of it
    /// </summary>
    /// <param name="hand"
    /// The hand of Cards given in the method above
    /// </param>
    /// <returns>
    /// Returns the hand of cards in the current state
    /// of turn evaluation
    /// </returns>
    public List<Card> FirstTurnEvaluation(List<Card> hand)
    {
        // Passes run in priority order: chased suit down, wanted-down rank, wanted-middle rank,
        // wanted-top rank, paired card to middle, then a fallback. The first pass that matches
        // places one card and returns.
        int highest = 0;
        // downFlush holds suit 0 to 3 while a suit is being chased; 4 means no suit is being
        // chased.
        if (downFlush < 4 && openDown < 5)
        {
            for (int i = hand.Count - 1; i >= 0; i--)
            {
                if (hand[i].suit == downFlush)
                {
                    correctPlaced++;
                    placeDown(hand[i]);
                    hand.RemoveAt(i);
                    return hand;
                }
            }
        }
        for (int i = hand.Count - 1; i >= 0; i--)
        {
            if (openDown != 5 && waitingDown.IndexOf(hand[i].rank) != -1)
            {
                correctPlaced++;
                placeDown(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
        }
        for (int i = hand.Count - 1; i >= 0; i--)
        {
            if (waitingMid.IndexOf(hand[i].rank) != -1)
            {
                if(!straight)
                {
                    placeMid(hand[i]);
                    hand.RemoveAt(i);
                    return hand;
                }else
                {
                    // If rank + 1 is already wanted, the run grows downward; otherwise rank + 1
                    // becomes wanted. Example: with waitingMid holding 8 and 5, placing an 8 adds
                    // 9. This class never removes entries, so a placed rank stays wanted.
                    if(waitingMid.IndexOf(hand[i].rank+1) != -1)
                    {
                        placeMid(hand[i]);
                        waitingMid.Add(hand[i].rank - 1);
                        hand.RemoveAt(i);
                        return hand;
                    }else
                    {
                        placeMid(hand[i]);
                        waitingMid.Add(hand[i].rank + 1);
                        hand.RemoveAt(i);
                        return hand;
                    }
                }
                   
            }
        }
        for (int i = hand.Count - 1; i >= 0; i--)
        {
            if (waitingUp.IndexOf(hand[i].rank) != -1)
            {
                placeUp(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
        }
        // highest holds the rank of the card checked just before, so a match is a pair and its
        // second card goes middle. Because highest starts at 0, the first card also matches when
        // its rank is 0, which only happens when every card is rank 0.
        for (int i = hand.Count - 1; i >= 0; i--)
        {
            if (hand[i].rank == highest)
            {
                placeMid(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
            highest = hand[i].rank;

        }
        // Every fallback takes the highest remaining card and marks its rank as wanted in the row
        // it joins.
        if (openMid < 2)
        {
            placeMid(hand[hand.Count - 1]);
            waitingMid.Add(hand[hand.Count - 1].rank);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
        else if (openUp < 3)
        {
            placeUp(hand[hand.Count - 1]);
            waitingUp.Add(hand[hand.Count - 1].rank);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
        else
        {
            placeMid(hand[hand.Count - 1]);
            waitingMid.Add(hand[hand.Count - 1].rank);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>SecondTurn</c> evaluates the slots open to the AI and checks each one
    /// sent to it prioritizing making the lower hand built and throwing garbage away as
    /// needed
    /// </summary>
    /// <returns>Void</returns>
    public void SecondTurn()
    {
        for (int i = 0; i < 3; i++)
        {
            int draw = cManager.DealCard();

            Card temp = new Card();

            if (draw > 12 && draw < 26)
            {
                temp.rank = draw - 13;
                temp.suit = 1;
                temp.number = draw;
            }
            else if (draw > 25 && draw < 39)
            {
                temp.rank = draw - 26;
                temp.suit = 2;
                temp.number = draw;
            }
            else if (draw > 38 && draw < 52)
            {
                temp.rank = draw - 39;
                temp.suit = 3;
                temp.number = draw;
            }
            else
            {
                temp.rank = draw;
                temp.suit = 0;
                temp.number = draw;
            }
            currentHand.Add(temp);
        }
        currentHand.Sort(
                delegate (Card x, Card y)
                {
                    return x.rank.CompareTo(y.rank);
                }
                );
        currentHand = SecondTurnEvaluation(currentHand);
        currentHand = SecondTurnEvaluation(currentHand);
        currentHand.Clear();

        if (openUp == 3)
        {
            int[] strengthUp = rdMgr.returnTopStrength(upZone);
            if (!fantasyturn)
            {
                displayUpHand(strengthUp);
            }

        }

        if (openMid == 5)
        {
            int[] strengthMid = rdMgr.returnStrength(midZone);
            if (!fantasyturn)
            {
                displayMidHand(strengthMid[0]);
            }
        }

        if (openDown == 5)
        {
            int[] strengthDown = rdMgr.returnStrength(downZone);
            if (!fantasyturn)
            {
                displayDownHand(strengthDown[0]);
            }
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>SecondTurnEvaluation</c> is a sub method of the SecondTurn method
    /// which allows Ajax to place cards based on the value of each card, meaning
    /// if the flow of the gameplay makes the eleventh best card the worst for a given
    /// hand, the AI will throw it out if it is unneccesary. Else, it will place it
    /// in the hand anticipating the use of it
    /// </summary>
    /// <param name="hand"
    /// The hand of Cards given in the method above
    /// </param>
    /// <returns>
    /// Returns the hand of cards in the current state
    /// of turn evaluation
    /// </returns>
    public List<Card> SecondTurnEvaluation(List<Card> hand)
    {
        int highest = 0;
        if (downFlush < 4 && openDown < 5)
        {
            // These passes stop at i > 0 and every fallback takes the last card, so hand[0] is
            // never placed here. With three sorted cards and two calls, the lowest rank is always
            // the card Clear discards.
            for (int i = hand.Count - 1; i > 0; i--)
            {
                if (hand[i].suit == downFlush)
                {

                    correctPlaced++;
                    placeDown(hand[i]);
                    hand.RemoveAt(i);
                    return hand;
                }
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (openDown != 5 && waitingDown.IndexOf(hand[i].rank) != -1)
            {
                correctPlaced++;
                placeDown(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (waitingMid.IndexOf(hand[i].rank) != -1)
            {
                if(!straight)
                {
                    // With the middle full, a wanted-middle card falls through to the next card,
                    // or in the straight case to the top row.
                    if (openMid != 5)
                    {
                        placeMid(hand[i]);
                        hand.RemoveAt(i);
                        return hand;
                    }
                }else
                {
                    if(openMid != 5)
                    {
                        if(waitingMid.IndexOf(hand[i].rank + 1) != -1)
                        {
                            placeMid(hand[i]);
                            waitingMid.Add(hand[i].rank - 1);
                            hand.RemoveAt(i);
                            return hand;
                        }else
                        {
                            placeMid(hand[i]);
                            waitingMid.Add(hand[i].rank + 1);
                            hand.RemoveAt(i);
                            return hand;
                        }
                    }else if(openUp != 3)
                    {
                        placeUp(hand[i]);
                        waitingUp.Add(hand[i].rank);
                        hand.RemoveAt(i);
                        return hand;
                    }   
                }  
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (openUp < 3 && waitingUp.IndexOf(hand[i].rank) != -1)
            {
                placeUp(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (hand[i].rank == highest)
            {
                placeMid(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
            highest = hand[i].rank;

        }
        if(openMid < 3)
        {
            placeMid(hand[hand.Count - 1]);
            waitingMid.Add(hand[hand.Count - 1].rank);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }else if (openUp < 3)
        {
            placeUp(hand[hand.Count - 1]);
            waitingUp.Add(hand[hand.Count - 1].rank);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
        else
        {
            placeMid(hand[hand.Count - 1]);
            waitingMid.Add(hand[hand.Count - 1].rank);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>ThirdTurn</c> evaluates the slots open to the AI and checks each one
    /// sent to it prioritizing making the lower hand built and throwing garbage away as
    /// needed
    /// </summary>
    /// <returns>Void</returns>
    public void ThirdTurn()
    {
        for (int i = 0; i < 3; i++)
        {
            int draw = cManager.DealCard();

            Card temp = new Card();

            if (draw > 12 && draw < 26)
            {
                temp.rank = draw - 13;
                temp.suit = 1;
                temp.number = draw;
            }
            else if (draw > 25 && draw < 39)
            {
                temp.rank = draw - 26;
                temp.suit = 2;
                temp.number = draw;
            }
            else if (draw > 38 && draw < 52)
            {
                temp.rank = draw - 39;
                temp.suit = 3;
                temp.number = draw;
            }
            else
            {
                temp.rank = draw;
                temp.suit = 0;
                temp.number = draw;
            }
            currentHand.Add(temp);
        }
        currentHand.Sort(
                delegate (Card x, Card y)
                {
                    return x.rank.CompareTo(y.rank);
                }
                );
        currentHand = ThirdTurnEvaluation(currentHand);
        currentHand = ThirdTurnEvaluation(currentHand);
        currentHand.Clear();

        if (openUp == 3)
        {
            int[] strengthUp = rdMgr.returnTopStrength(upZone);
            if (!fantasyturn)
            {
                displayUpHand(strengthUp);
            }

        }

        if (openMid == 5)
        {
            int[] strengthMid = rdMgr.returnStrength(midZone);
            if (!fantasyturn)
            {
                displayMidHand(strengthMid[0]);
            }
        }

        if (openDown == 5)
        {
            int[] strengthDown = rdMgr.returnStrength(downZone);
            if (!fantasyturn)
            {
                displayDownHand(strengthDown[0]);
            }
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>ThirdTurnEvaluation</c> is a sub method of the ThirdTurn method
    /// which allows Ajax to place cards based on the value of each card, meaning
    /// if the flow of the gameplay makes the eleventh best card the worst for a given
    /// hand, the AI will throw it out if it is unneccesary. Else, it will place it
    /// in the hand anticipating the use of it
    /// </summary>
    /// <param name="hand"
    /// The hand of Cards given in the method above
    /// </param>
    /// <returns>
    /// Returns the hand of cards in the current state
    /// of turn evaluation
    /// </returns>
    public List<Card> ThirdTurnEvaluation(List<Card> hand)
    {
        int highest = 0;
        if (downFlush < 4 && openDown < 5)
        {
            for (int i = hand.Count - 1; i > 0; i--)
            {
                if (hand[i].suit == downFlush)
                {
                    correctPlaced++;
                    placeDown(hand[i]);
                    hand.RemoveAt(i);
                    return hand;
                }
            }
            // A suit is being chased but none of these cards match. With fewer than four cards
            // down, every rank except hand[0] becomes wanted down, so the next pass puts the
            // highest card down.
            if(openDown < 4)
            {
                for (int i = hand.Count - 1; i > 0; i--)
                {
                    waitingDown.Add(hand[i].rank);
                }
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (waitingDown.IndexOf(hand[i].rank) != -1 && openDown < 5)
            {
                correctPlaced++;
                placeDown(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (waitingMid.IndexOf(hand[i].rank) != -1 && openMid < 5)
            {
                if(!straight)
                {
                    placeMid(hand[i]);
                    hand.RemoveAt(i);
                    return hand;
                }else
                {
                    if(waitingMid.IndexOf(hand[i].rank + 1) != -1)
                    {
                        placeMid(hand[i]);
                        waitingMid.Add(hand[i].rank - 1);
                        hand.RemoveAt(i);
                        return hand;
                    }else
                    {
                        placeMid(hand[i]);
                        waitingMid.Add(hand[i].rank + 1);
                        hand.RemoveAt(i);
                        return hand;
                    }
                }
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (waitingUp.IndexOf(hand[i].rank) != -1 && openUp < 3)
            {
                placeUp(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (hand[i].rank == highest)
            {
                // A paired card goes middle only while openMid is below 4, otherwise up while
                // openUp is below 2. If neither holds, the scan continues.
                if (openMid < 4)
                {
                    placeMid(hand[i]);
                    hand.RemoveAt(i);
                    return hand;
                }else if(openUp < 2)
                {
                    placeUp(hand[i]);
                    hand.RemoveAt(i);
                    return hand;
                }
                
            }
            highest = hand[i].rank;

        }
        if (openMid < 3)
        {
            placeMid(hand[hand.Count - 1]);
            waitingMid.Add(hand[hand.Count - 1].rank);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
        else if (openUp < 3)
        {
            placeUp(hand[hand.Count - 1]);
            waitingUp.Add(hand[hand.Count - 1].rank);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
        else
        {
            placeMid(hand[hand.Count - 1]);
            waitingMid.Add(hand[hand.Count - 1].rank);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>LastTurn</c> evaluates the slots open to the AI and checks each one
    /// sent to it prioritizing making the lower hand built and throwing garbage away as
    /// needed
    /// </summary>
    /// <returns>Void</returns>
    public void LastTurn()
    {
        for (int i = 0; i < 3; i++)
        {
            int draw = cManager.DealCard();

            Card temp = new Card();

            if (draw > 12 && draw < 26)
            {
                temp.rank = draw - 13;
                temp.suit = 1;
                temp.number = draw;
            }
            else if (draw > 25 && draw < 39)
            {
                temp.rank = draw - 26;
                temp.suit = 2;
                temp.number = draw;
            }
            else if (draw > 38 && draw < 52)
            {
                temp.rank = draw - 39;
                temp.suit = 3;
                temp.number = draw;
            }
            else
            {
                temp.rank = draw;
                temp.suit = 0;
                temp.number = draw;
            }
            currentHand.Add(temp);
        }
        currentHand.Sort(
                delegate (Card x, Card y)
                {
                    return x.rank.CompareTo(y.rank);
                }
                );
        // If EnemyFirstFive and the four turn methods each run once, 5 + 4 × 2 = 13 cards fill the
        // 5 + 5 + 3 slots. So this turn completes the board.
        currentHand = LastTurnEvaluation(currentHand);
        currentHand = LastTurnEvaluation(currentHand);
        currentHand.Clear();

        if (openUp == 3)
        {
            int[] strengthUp = rdMgr.returnTopStrength(upZone);
            if (!fantasyturn)
            {
                displayUpHand(strengthUp);
            }
        }

        if (openMid == 5)
        {
            int[] strengthMid = rdMgr.returnStrength(midZone);
            if (!fantasyturn)
            {
                displayMidHand(strengthMid[0]);
            }
        }

        if (openDown == 5)
        {
            int[] strengthDown = rdMgr.returnStrength(downZone);
            if (!fantasyturn)
            {
                displayDownHand(strengthDown[0]);
            }
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>LastTurnEvaluation</c> is a sub method of the LastTurn method
    /// which allows Ajax to place cards based on the value of each card, meaning
    /// if the flow of the gameplay makes the eleventh best card the worst for a given
    /// hand, the AI will throw it out if it is unneccesary. Else, it will place it
    /// in the hand anticipating the use of it
    /// </summary>
    /// <param name="hand"
    /// The hand of Cards given in the method above
    /// </param>
    /// <returns>
    /// Returns the hand of cards in the current state
    /// of turn evaluation
    /// </returns>
    public List<Card> LastTurnEvaluation(List<Card> hand)
    {
        if (downFlush < 4 && openDown < 5)
        {
            for (int i = hand.Count - 1; i > 0; i--)
            {
                if (hand[i].suit == downFlush)
                {
                    correctPlaced++;
                    placeDown(hand[i]);
                    hand.RemoveAt(i);
                    return hand;
                }
            }
            if (openDown < 4)
            {
                for (int i = hand.Count - 1; i > 0; i--)
                {
                    waitingDown.Add(hand[i].rank);
                }
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (waitingDown.IndexOf(hand[i].rank) != -1 && openDown < 5)
            {
                correctPlaced++;
                placeDown(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (waitingMid.IndexOf(hand[i].rank) != -1 && openMid < 5)
            {
                if (!straight)
                {
                    placeMid(hand[i]);
                    hand.RemoveAt(i);
                    return hand;
                }
                else
                {
                    if (waitingMid.IndexOf(hand[i].rank + 1) != -1)
                    {
                        placeMid(hand[i]);
                        waitingMid.Add(hand[i].rank - 1);
                        hand.RemoveAt(i);
                        return hand;
                    }
                    else
                    {
                        placeMid(hand[i]);
                        waitingMid.Add(hand[i].rank + 1);
                        hand.RemoveAt(i);
                        return hand;
                    }
                }
            }
        }
        for (int i = hand.Count - 1; i > 0; i--)
        {
            if (waitingUp.IndexOf(hand[i].rank) != -1 && openUp < 3)
            {
                placeUp(hand[i]);
                hand.RemoveAt(i);
                return hand;
            }
        }
        // The fallback fills bottom, then middle, then top, and adds no wanted ranks because no
        // later turn reads them.
        if (openDown < 5)
        {
            placeDown(hand[hand.Count - 1]);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
        else if (openMid < 5)
        {
            placeMid(hand[hand.Count - 1]);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
        else
        {
            placeUp(hand[hand.Count - 1]);
            hand.RemoveAt((hand.Count - 1));
            return hand;
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>Results</c> checks the results of all of the potential hands 
    /// available to the AI and either displays their scores or foul states
    /// </summary>
    /// <returns>Void</returns>
    public void Results()
    {
        int[] altStrengthDown = rdMgr.returnStrength(downZone);
        int[] altStrengthMid = rdMgr.returnStrength(midZone);
        int[] altStrengthUp = rdMgr.returnTopStrength(upZone);
        // These displays set handDown, handMid, handUp and the point fields that the uiMgr calls
        // below pass on, so they must run first.
        displayDownHand(altStrengthDown[0]);
        displayMidHand(altStrengthMid[0]);
        displayUpHand(altStrengthUp);
        // Rows are compared bottom against middle, then middle against top. A result of 1 from
        // either fight sends e_Foul, and then no points, strengths or fantasy state are passed on.
        if (rdMgr.fight(altStrengthDown, altStrengthMid) != 1)
        {
            if (rdMgr.fight(altStrengthMid, altStrengthUp) != 1)
            {
                uiMgr.enemyDown(handDown, pointsDown);
                uiMgr.enemyMid(handMid, pointsMid);
                uiMgr.enemyUp(handUp, pointsUp);
                uiMgr.setEnemyStrengthDown(altStrengthDown);
                uiMgr.setEnemyStrengthMid(altStrengthMid);
                uiMgr.setEnemyStrengthUp(altStrengthUp);
                if(!fantasyturn)
                {
                    // && binds tighter than ||, so this reads: category 4 or more, or category 2
                    // or more with strength[1] of 11 or more.
                    if (altStrengthUp[0] >= 4 || altStrengthUp[0] >= 2 && altStrengthUp[1] >= 11)
                    {
                        uiMgr.enemyFantasyON();
                    }
                    else
                    {
                        uiMgr.enemyFantasyOFF();
                    }
                }else
                {
                    // While already in fantasy, staying in it needs a top category of 3 or more.
                    if(altStrengthUp[0] >= 3)
                    {
                        uiMgr.enemyFantasyON();
                    }
                    else
                    {
                        uiMgr.enemyFantasyOFF();
                    }
                }  
            }
            else
            {
                uiMgr.e_Foul();
            }
        }
        else
        {
            uiMgr.e_Foul();
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>displayDownHand</c> displays the results of Ajax's Summation
    /// of the lower hand
    /// </summary>
    /// <param name="strength"
    /// The integer value representative of the hand Ajax placed
    /// </param>
    ///<returns>Void</returns>
    public void displayDownHand(int strength)
    {
        downResults.SetActive(true);
        // Moving the panel to last sibling draws it above the other UI elements under the same
        // parent.
        downResults.transform.SetAsLastSibling();
        // A strength outside 1 to 10 matches no case and leaves pointsDown, handDown and the text
        // from the previous call. On the bottom row only a straight or better scores.
        switch (strength)
        {
            case 10:
                pointsDown = 25;
                handDown = "Royal Flush";
                downResultsText.text = handDown;
                break;
            case 9:
                pointsDown = 15;
                handDown = "Straight Flush";
                downResultsText.text = handDown;
                break;
            case 8:
                pointsDown = 10;
                handDown = "Four of Kind";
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
                handDown = "Two Pair";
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
    /// Description:
    /// Function <c>displayMidHand</c> displays the results of Ajax's Summation
    /// of the middle hand
    /// </summary>
    /// <param name="strength"
    /// The integer value representative of the hand Ajax placed
    /// </param>
    ///<returns>Void</returns>
    public void displayMidHand(int strength)
    {
        midResults.SetActive(true);
        midResults.transform.SetAsLastSibling();
        // Middle points are double the bottom's from straight upward, and three of a kind scores 2
        // here against 0 at the bottom. Values outside 1 to 10 leave the previous results in
        // place.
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
                handMid = "Three of Kind";
                midResultsText.text = handMid;
                break;
            case 3:
                pointsMid = 0;
                handMid = "Two Pair";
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
    /// Description:
    /// Function <c>displayUpHand</c> displays the results of Ajax's Summation
    /// of the upper hand
    /// </summary>
    /// <param name="strength"
    /// The integer value representative of the hand Ajax placed
    /// </param>
    ///<returns>Void</returns>
    public void displayUpHand(int[] strength)
    {
        upResults.SetActive(true);
        upResults.transform.SetAsLastSibling();
        // Only top categories 4, 2 and 1 are handled. Any other value leaves pointsUp, handUp and
        // the text as they were.
        switch (strength[0])
        {
            case 4:
                handUp = "3 of kind";
                upResultsText.text = handUp;
                // Trips score rank + 9: rank 12 gives 21 and rank 1 gives 10. Rank 0 scores 22,
                // above rank 12.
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
                    case 0:
                        pointsUp = 22;
                        break;
                }
                break;
            case 2:
                handUp = "Pair";
                upResultsText.text = handUp;
                // Pairs score rank - 4 from rank 5 up: 5 gives 1 and 12 gives 8. Rank 0 scores 9,
                // and ranks 1 to 4 score 0.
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
                    case 0:
                        pointsUp = 9;
                        break;
                    default:
                        pointsUp = 0;
                        break;
                }
                break;
            case 1:
                pointsUp = 0;
                handUp = "High Card";
                upResultsText.text = handUp;
                break;
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>placeDown</c> places the given card in the lower hand
    /// </summary>
    /// <param name="card"
    /// The object <c>Card</c> containing the suit, rank, and number of the
    /// card
    /// </param>
    /// <returns>Void</returns>
    public void placeDown(Card card)
    {
        // openDown is both the card count and the next free slot. It is read for the sprite before
        // it is incremented. A call with openDown already equal to bottomFive.Count throws
        // ArgumentOutOfRangeException, so callers must check there is room first.
        enemyDown.Add(card);
        if (!fantasyturn)
        {
            // rank + 13 * suit equals card.number for 0 to 51, for example rank 4 suit 2 gives 30.
            // In fantasy mode the face-down sprite from enemyFantasy stays, but the slot is still
            // enabled.
            bottomFive[openDown].sprite = cardImages[card.rank + (13 * card.suit)];
        }

        bottomFive[openDown].enabled = true;
        openDown++;
        // Zones keep the raw number. returnStrength, returnTopStrength and fantasyReveal all read
        // it.
        downZone.Add(card.number);
    }

    /// <summary>
    /// Description:
    /// Function <c>placeMid</c> places the given card in the middle hand
    /// </summary>
    /// <param name="card"
    /// The object <c>Card</c> containing the suit, rank, and number of the
    /// card
    /// </param>
    /// <returns>Void</returns>
    public void placeMid(Card card)
    {
        // Same slot rules as placeDown: openMid is the next index into midFive and must be below
        // midFive.Count.
        enemyMiddle.Add(card);
        if (!fantasyturn)
        {
            midFive[openMid].sprite = cardImages[card.rank + (13 * card.suit)];
        }

        midFive[openMid].enabled = true;
        openMid++;
        midZone.Add(card.number);
    }

    /// <summary>
    /// Description:
    /// Function <c>placeUp</c> places the given card in the upper hand
    /// </summary>
    /// <param name="card"
    /// The object <c>Card</c> containing the suit, rank, and number of the
    /// card
    /// </param>
    /// <returns>Void</returns>
    public void placeUp(Card card)
    {
        // Same slot rules as placeDown: openUp is the next index into topThree and must be below
        // topThree.Count.
        enemyUp.Add(card);
        if (!fantasyturn)
        {
            topThree[openUp].sprite = cardImages[card.rank + (13 * card.suit)];
            
        }
        topThree[openUp].enabled = true;
        openUp++;
        upZone.Add(card.number);
    }

    /// <summary>
    /// Description:
    /// Function <c>enemyFantasy</c> sets all cards to be face down for
    /// purposes of fantasy mode
    /// </summary>
    public void enemyFantasy()
    {
        // fantasyturn is set before any later placement, so placeDown, placeMid and placeUp keep
        // this face-down sprite. Index 52 is read here, so cardImages needs at least 53 entries.
        fantasyturn = true;
        for(int i = 0; i < 5; i++)
        {
            if(i < 3)
            {
                topThree[i].sprite = cardImages[52];
                topThree[i].enabled = true;
            }
            midFive[i].sprite = cardImages[52];
            midFive[i].enabled = true;
            bottomFive[i].sprite = cardImages[52];
            bottomFive[i].enabled = true;
        }
    }

    /// <summary>
    /// Description:
    /// Function <c>fantasyReveal</c> sets all of the cards to be face up
    /// for purposes of Fantasy mode
    /// </summary>
    public void fantasyReveal()
    {
        // Every row must be full: upZone needs 3 entries and midZone and downZone 5 each, or the
        // indexing throws. Zone entries are card numbers, the same cardImages index the place
        // methods use.
        for (int i = 0; i < 5; i++)
        {
            if (i < 3)
            {
                topThree[i].sprite = cardImages[upZone[i]];
                topThree[i].enabled = true;
            }
            midFive[i].sprite = cardImages[midZone[i]];
            midFive[i].enabled = true;
            bottomFive[i].sprite = cardImages[downZone[i]];
            bottomFive[i].enabled = true;
        }
        // The turn methods skip the displays while fantasyturn is set, so the rows are scored and
        // shown here.
        int[] altStrengthDown = rdMgr.returnStrength(downZone);
        int[] altStrengthMid = rdMgr.returnStrength(midZone);
        int[] altStrengthUp = rdMgr.returnTopStrength(upZone);
        displayDownHand(altStrengthDown[0]);
        displayMidHand(altStrengthMid[0]);
        displayUpHand(altStrengthUp);
    }
}
