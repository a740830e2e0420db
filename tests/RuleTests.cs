/*
 * Checks the scoring rules by calling the battle scene's managers directly: hand kinds and
 * royalties, row comparison with fight, totals and fouls in displayResults, entering and keeping
 * fantasy, the enemy AI's placements, the deck, row limits, the bet range and the speech bubble.
 * Cards are written as two-character names that Game.Hand turns into numbers. Fill and FillEnemy
 * put these numbers straight into the rows. NewBattle reloads the scene so each setup starts on
 * fresh managers, while the PlayerManager and its fantasy flags carry over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DeucesHost;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static DeucesTests.Game;

namespace DeucesTests
{
    // The rules that the jobs rest on, through the game's own methods in the battle scene.
    public class RuleTests
    {
        /// <summary>
        /// There is one entry for each five-card kind from 1 to 10: the bottom row's name and
        /// royalty, then the middle row's. Middle royalties are double from the straight up (Flush
        /// 4 below, 8 in the middle), trips score only in the middle, and some names are spelled
        /// differently for each row.
        /// </summary>
        public static readonly (string down, int downPoints, string mid, int midPoints)[] Kinds =
        {
            ("High Card", 0, "High Card", 0), ("Pair", 0, "Pair", 0), ("Two pair", 0, "Two pair", 0),
            ("Three of Kind", 0, "Three of kind", 2), ("Straight", 2, "Straight", 4), ("Flush", 4, "Flush", 8),
            ("Full House", 6, "Full House", 12), ("4 of Kind", 10, "Four of Kind", 20),
            ("Str. Flush", 15, "Straight Flush", 30), ("Royal Flush", 25, "Royal Flush", 50),
        };

        /// <summary>
        /// Puts the player's cards into the rows through RoundManager without dragging, bottom
        /// first; nothing here checks that a row has room.
        /// </summary>
        static void Fill(string top, string mid, string down)
        {
            Hand(down).ForEach(Round.placeDown);
            Hand(mid).ForEach(Round.placeMid);
            Hand(top).ForEach(Round.placeUp);
        }

        /// <summary>
        /// Splits a number the way Game.Hand builds it: 7C is 1 * 13 + 6 = 19, so rank 6 and suit
        /// 1.
        /// </summary>
        static AIManager.Card EnemyCard(int n) => new AIManager.Card { number = n, rank = n % 13, suit = n / 13 };

        static void FillEnemy(string top, string mid, string down)
        {
            AIManager ai = UI.aiMgr;
            Hand(down).ForEach(n => ai.placeDown(EnemyCard(n)));
            Hand(mid).ForEach(n => ai.placeMid(EnemyCard(n)));
            Hand(top).ForEach(n => ai.placeUp(EnemyCard(n)));
        }

        /// <summary>
        /// LoadScene only requests the load; Settle lets it happen, so Round and UI then find the
        /// new scene's managers.
        /// </summary>
        static void NewBattle()
        {
            SceneManager.LoadScene(1);
            Player.Settle();
        }

        [Fact]
        public void EachFiveCardHandHasItsKindNameAndRoyalties()
        {
            using var game = new Game();
            game.Do("ready");
            string[] hands =
            {
                "2H 5C 9D JS KH", "7H 7C 9D 3S 2H", "7H 7C 9D 9S 2H", "7H 7C 7D 2S 9H", "TH JC QD KS AH",
                "2H 5H 9H JH KH", "KH KC KD 2H 2C", "9H 9C 9D 9S 2H", "AH 2H 3H 4H 5H", "TH JH QH KH AH",
            };
            for (int kind = 1; kind <= 10; kind++)
            {
                // Each sample hand is of the kind its index names, including the ace-low straight
                // flush, and the display methods set text and royalty from the kind alone.
                Assert.Equal(kind, Round.returnStrength(Hand(hands[kind - 1]))[0]);
                Round.displayDownHand(kind);
                Round.displayMidHand(kind);
                Assert.Equal(Kinds[kind - 1], (Round.downResultsText.text, Round.pointsDown, Round.midResultsText.text, Round.pointsMid));
            }
        }

        [Fact]
        public void TopRowsRankHighCardPairAndTripsWithTheirRoyalties()
        {
            using var game = new Game();
            game.Do("ready");
            (string cards, int kind, int points, string name)[] tops =
            {
                ("2H 5C KD", 1, 0, "High Card"), ("5H 5C KD", 2, 0, "Pair"), ("6H 6C 2D", 2, 1, "Pair"),
                ("AH AC 2D", 2, 9, "Pair"), ("2H 2C 2D", 4, 10, "3 of kind"), ("AH AC AD", 4, 22, "3 of kind"),
            };
            foreach (var top in tops)
            {
                // Top strengths use the five-card numbering, with 2 for a pair and 4 for trips, so
                // top rows compare on the same scale; royalties run 55 gives 0, 66 gives 1, AA
                // gives 9, 222 gives 10 and AAA gives 22.
                var cards = Hand(top.cards);
                int[] strength = Round.returnTopStrength(cards);
                Round.displayUpHand(strength);
                Assert.Equal((top.kind, top.points, top.name), (strength[0], Round.pointsUp, Round.upResultsText.text));
                // returnTopStrength must leave the list it is given in its order.
                Assert.Equal(Hand(top.cards), cards);
            }
            // fight returns 0 when its first argument wins: queens with a 3 beat queens with a 2
            // on the kicker.
            Assert.Equal(0, Round.fight(Round.returnTopStrength(Hand("3H QC QD")), Round.returnTopStrength(Hand("QH QC 2D"))));
        }

        [Fact]
        public void FightWinsLosesTiesAndGoesDownTheKickers()
        {
            using var game = new Game();
            game.Do("ready");
            int[] pair = Round.returnStrength(Hand("7H 7C 9D 3S 2H"));
            int[] king = Round.returnStrength(Hand("2H 5C 9D JS KH"));
            int[] queen = Round.returnStrength(Hand("2C 5D 9H JC QS"));
            // Together these give the codes: 0 when the first hand wins, 1 when the second wins,
            // and 2 for a tie of the same ranks in other suits.
            Assert.Equal((0, 1, 2), (Round.fight(pair, king), Round.fight(king, pair), Round.fight(king, Round.returnStrength(Hand("2D 5H 9C JH KS")))));
            Assert.Equal(0, Round.fight(king, queen));
            // With equal pairs of sevens, the king kicker decides over the nine.
            Assert.Equal(0, Round.fight(Round.returnStrength(Hand("7H 7C KD 3S 2H")), Round.returnStrength(Hand("7D 7S 9C 3C 2D"))));
        }

        // A fresh battle with a bet of 1 and no royalties; returns the player's and the enemy's totals.
        static (string player, string enemy) Score(Action setup)
        {
            // Royalties are zeroed after start, so only rows, scoops and fouls count unless setup
            // sets points again.
            NewBattle();
            Player.Do("start");
            (Round.pointsUp, Round.pointsMid, Round.pointsDown) = (0, 0, 0);
            (UI.aiMgr.pointsUp, UI.aiMgr.pointsMid, UI.aiMgr.pointsDown) = (0, 0, 0);
            setup();
            UI.displayResults();
            return (UI.playerTotalPoints.text, UI.enemyTotalPoints.text);
        }

        [Fact]
        public void RowsScoopsFoulsAndRoyaltiesAreScored()
        {
            using var game = new Game();
            game.Do("ready");
            // With no setup, the player takes all three rows for 6 to 0 and the scoop banner
            // shows, while the top row's own figure reads 2.
            Assert.Equal(("6", "0"), Score(() => { }));
            Assert.Equal(("2", UI.p_bPoints_Up.text), ("2", "2"));
            Assert.True(UI.playerScoop.activeSelf);

            // Making only the enemy's bottom stronger gives two rows to one, 2 to 1, which pays a
            // net +1 coin at a bet of 1.
            Assert.Equal(("2", "1"), Score(() => UI.setEnemyStrengthDown(Round.returnStrength(Hand("7H 7C 9D 3S 2H")))));
            Assert.Equal(("0", "1", "+1"), (UI.p_bPoints_Down.text, UI.e_bPoints_Down.text, UI.receivingCoins.text));

            // K-Q-2 loses to K-Q-3 on the last card, and the enemy's pair takes the middle,
            // leaving the player only the bottom: 1 to 2.
            Assert.Equal(("1", "2"), Score(() =>
            {
                UI.setPlayerStrengthUp(Round.returnTopStrength(Hand("KH QC 2D")));
                UI.setEnemyStrengthUp(Round.returnTopStrength(Hand("KC QD 3H")));
                UI.setEnemyStrengthMid(Round.returnStrength(Hand("7H 7C 9D 3S 2H")));
            }));

            // A player foul gives the enemy every row and its royalties: 6 plus 1 + 2 + 3 makes
            // 12, paid as -12 at a bet of 1.
            Assert.Equal(("0", "12"), Score(() =>
            {
                (UI.aiMgr.pointsUp, UI.aiMgr.pointsMid, UI.aiMgr.pointsDown) = (1, 2, 3);
                UI.p_Foul();
            }));
            Assert.Equal(("-12", 1), (UI.receivingCoins.text, Me.getBattlingType()));
            // An enemy foul gives the player 6 plus the bottom royalty of 4, which makes 10, and
            // shows the scoop banner.
            Assert.Equal(("10", "0"), Score(() =>
            {
                Round.pointsDown = 4;
                UI.e_Foul();
            }));
            Assert.True(UI.playerScoop.activeSelf);
        }

        [Fact]
        public void FoulRowsAreCaughtForBothSides()
        {
            using var game = new Game();
            game.Do("ready");
            // Aces on top over a king-high middle foul each side, and both totals stay 0.
            Fill("AH AC 2D", "3H 5C 8D JS KH", "9H 9C 4D 6S 7H");
            FillEnemy("AS AD 2C", "3C 5D 8H JC KC", "9D 9S 4C 6C 7C");
            UI.aiMgr.Results();
            Round.results();
            Player.Settle();
            Assert.Equal((true, true, "0", "0"), (UI.playerFoul.activeSelf, UI.enemyFoul.activeSelf, UI.playerTotalPoints.text, UI.enemyTotalPoints.text));
            // A foul earns neither side fantasy, even with aces on top.
            Assert.False(Me.isFantasy() || Me.isEnemyFantasy());
        }

        [Fact]
        public void QueensOnTopEnterFantasylandAndTripsKeepIt()
        {
            using var game = new Game();
            game.Do("ready");
            // Trips on top with valid rows below send both sides into fantasy; the flags are then
            // cleared by hand.
            Fill("2H 2C 2D", "KH KD KC 4D 4S", "9H 9C 9D 9S 3H");
            FillEnemy("3H 3C 3D", "KH KD KC 4D 4S", "9H 9C 9D 9S 3S");
            Round.results();
            UI.aiMgr.Results();
            Assert.True(Me.isFantasy() && Me.isEnemyFantasy());
            Me.deactivateFantasy();
            Me.deactivateEnemyFantasy();

            NewBattle();
            // In a normal round, a pair of queens on top is enough to enter fantasy.
            Fill("QH QC 2D", "KH KD 4C 4D 5S", "9H 9C 9D 2S 3H");
            Round.results();
            Assert.True(Me.isFantasy());

            NewBattle();
            // With fantasyturn set, as in a fantasy round, the same queens no longer keep fantasy,
            // while trips on top below do.
            Round.fantasyturn = true;
            Fill("QH QC 2D", "KH KD 4C 4D 5S", "9H 9C 9D 2S 3H");
            Round.results();
            Assert.False(Me.isFantasy());

            NewBattle();
            Round.fantasyturn = true;
            Fill("2H 2C 2D", "KH KD KC 4D 4S", "9H 9C 9D 9S 3H");
            Round.results();
            Assert.True(Me.isFantasy());

            // The enemy's flag is set on its own and leaves the player's as it was.
            FillEnemy("QS QD 3D", "KS 5D 5C 6D 6S", "8H 8C 8D 2C 3C");
            UI.aiMgr.Results();
            Assert.True(Me.isEnemyFantasy());
            Assert.True(Me.isFantasy());

            NewBattle();
            // After the reload, the enemy's AI starts in its fantasy turn with the flag still set,
            // and queens then do not keep it.
            Assert.True(UI.aiMgr.fantasyturn);
            FillEnemy("QS QD 3D", "KS 5D 5C 6D 6S", "8H 8C 8D 2C 3C");
            UI.aiMgr.Results();
            Assert.False(Me.isEnemyFantasy());
        }

        [Fact]
        public void TheEnemyPlacesOneCardOfAPairAndKeepsTheOthers()
        {
            using var game = new Game();
            game.Do("ready");
            AIManager ai = UI.aiMgr;
            var evaluations = new Func<List<AIManager.Card>, List<AIManager.Card>>[] { ai.FirstTurnEvaluation, ai.SecondTurnEvaluation, ai.ThirdTurnEvaluation };
            for (int turn = 0; turn < 3; turn++)
            {
                // Each evaluation gets the same four cards and puts 7C into the middle slot of its
                // turn, so slots 0, 1 and 2 fill across the loop on the same AI; the rest come
                // back in order.
                List<AIManager.Card> hand = Hand("4H 7C 7D KS").Select(EnemyCard).ToList();
                var returned = evaluations[turn](hand).Select(card => card.number);
                Assert.Equal(Hand("4H 7D KS"), returned);
                Assert.Equal("7C", ai.midFive[turn].sprite.name);
            }
        }

        [Fact]
        public void TheEnemyPlacesACardElsewhereWhenItsMiddleRowIsFull()
        {
            using (var game = new Game())
            {
                game.Do("ready");
                AIManager ai = UI.aiMgr;
                ai.FirstTurnEvaluation(Hand("7C").Select(EnemyCard).ToList());
                Hand("2S 3S 4S 5S").ForEach(n => ai.placeMid(EnemyCard(n)));
                // With the four spades added to the middle, only KS of 4H 7D KS is placed, in the
                // first top slot, and the other two are returned in order.
                Assert.Equal(Hand("4H 7D"), ai.SecondTurnEvaluation(Hand("4H 7D KS").Select(EnemyCard).ToList()).Select(card => card.number));
                Assert.Equal("KS", ai.topThree[0].sprite.name);
            }
            // The enemy deals first: 8D 8H AD down, 6S 7C in the middle waiting for a 5 or an 8; with that row full, one 5 goes on top.
            using (var game = new Game(seed: 13))
            {
                game.Do("ready");
                game.Do("start");
                AIManager ai = UI.aiMgr;
                Hand("JH QH KH").ForEach(n => ai.placeMid(EnemyCard(n)));
                // Of the two fives, 5H is placed and 2C with 5D come back; it is the one face
                // showing on top.
                Assert.Equal(Hand("2C 5D"), ai.SecondTurnEvaluation(Hand("2C 5D 5H").Select(EnemyCard).ToList()).Select(card => card.number));
                Assert.Equal(1, Face(ai.topThree));
            }
        }

        [Fact]
        public void TheEnemyOpensWithBothPairsOfTwoPairInItsBottomRow()
        {
            using var game = new Game(seed: 58);
            game.Do("ready");
            game.Do("start");
            // Sprite names write a ten as 10, unlike the T that Game.Hand reads.
            Assert.Equal("5S 5C 10S 10C", string.Join(" ", UI.aiMgr.bottomFive.Where(image => image.enabled).Select(image => image.sprite.name)));
        }

        [Fact]
        public void ARefilledDeckHoldsEachCardOnce()
        {
            using var game = new Game();
            game.Do("ready");
            CardManager deck = One<CardManager>();
            deck.DealCard();
            // One card is dealt, then the deck is refilled: 52 deals must give 52 different cards,
            // so the refill neither leaves out the dealt card nor doubles it.
            deck.fillAndShuffle();
            Assert.Equal(52, Enumerable.Range(0, 52).Select(i => deck.DealCard()).Distinct().Count());
        }

        [Fact]
        public void AFullRowRefusesACardAndALockedCardStays()
        {
            using var game = new Game();
            game.Do("ready");
            game.Do("start");
            string[] hand = Cards("HandPanel").Select(Name).ToArray();
            // Four cards are dragged up, but the top row takes three, so the fourth stays in the
            // hand with the fifth.
            foreach (string card in hand.Take(4))
            {
                game.Do("drag " + card + " up");
            }
            Assert.Equal(3, Round.upHand.transform.childCount);
            Assert.Equal(hand.Skip(3), Cards("HandPanel").Select(Name));
            game.Do("drag " + hand[3] + " mid");
            game.Do("drag " + hand[4] + " mid");
            game.Do("next");
            // Player.Do returns only the reply, without the screen that Game.Do appends; the
            // locked card is refused and the top row keeps three.
            Assert.Contains("is locked", Player.Do("drag " + hand[0] + " down"));
            Assert.Equal(3, Round.upHand.transform.childCount);
        }

        [Fact]
        public void TheBetRunsFromTheEnemysMinimumToATenthOfTheCoins()
        {
            using var game = new Game();
            PlayerPrefs.SetInt("Player Coins", 250);
            game.Do("ready");
            // With 250 coins, the bet tops out at 25, a tenth of the coins, and bottoms out at 1
            // against the first enemy.
            game.Do("hold plus 500");
            Assert.Equal(25, UI.slider.value);
            game.Do("hold minus 500");
            Assert.Equal(1, UI.slider.value);
        }

        [Fact]
        public void ContinueWithNoCoinsLeftOpensGameOver()
        {
            using var game = new Game();
            game.Do("ready");
            game.Do("start");
            // Coins dropped to 0 during the battle make restartBattle open game over instead of a
            // new start.
            Me.setcurrentCoins(0);
            UI.restartBattle();
            Player.Settle();
            Assert.Equal((true, false), (Shown("game over"), Shown("start")));
        }

        [Fact]
        public void TheBubbleFollowsTheEnemysLifeAndTheLastOutcome()
        {
            using var game = new Game();
            game.Do("ready");
            Assert.Equal("I'm sorry, but I'm afraid   I have to stop you.", TextOf("says"));
            // Each call moves the text index on, here from 0 to 1, and then to 3 after two more
            // calls once the life is down to 45000.
            UI.selectHiraText();
            Assert.Equal((1, "Stop it now… or the manager will get really angry."), (Me.getCurrentText(), TextOf("says")));
            Me.setEnemyLife(45000);
            UI.selectHiraText();
            UI.selectHiraText();
            Assert.Equal((3, "Me? I bet everything and lost, so guard this place now."), (Me.getCurrentText(), TextOf("says")));
            // After a loss the lines answer the outcome, and over these three calls the index
            // moves on by only one, from 3 to 4.
            Me.battleTypeLost();
            UI.selectHiraText();
            Assert.Equal("Ha! Take that!", TextOf("says"));
            UI.selectHiraText();
            Assert.Equal("Hey, that's not fair! I was winning!", TextOf("says"));
            UI.selectHiraText();
            Assert.Equal(4, Me.getCurrentText());
        }
    }
}
