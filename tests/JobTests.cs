/*
 * Plays the game through the Game harness's text commands, one xUnit fact per job, and checks the
 * screen, the PlayerManager singleton Me, PlayerPrefs and captured console output. Each test
 * builds its Game in a using block, so the temporary prefs file is deleted afterwards. Game.Do
 * asserts that Engine.errors is empty, so any error logged during a command fails the test at
 * once. Where a test loads a scene itself, it calls Player.Settle, because the load only happens
 * at the end of a frame. Fixed seeds make the deals, and so the expected counts, repeat on every
 * run.
 */
using System.Linq;
using DeucesHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static DeucesTests.Game;

namespace DeucesTests
{
    // One test a job of shared/JOBS.md, played from the host's start as a player would.
    public class JobTests
    {
        [Fact]
        public void ReadyShowsTheLoadingBubbleAndLoadsTheBattle()
        {
            using var game = new Game();
            TitleManager title = One<TitleManager>();
            // Calls every onClick handler of the one button named ready directly, not through
            // Game.Do, so the state between the click and the scene change can be checked; Single
            // throws unless exactly one such button exists.
            Player.All<Button>().Single(b => b.gameObject.name == "ready").onClick.ForEach(call => call());
            // The bubble can be seen here because the requested scene load waits for the end of
            // the frame, until Settle lets it happen.
            Assert.True(title.loadingBubble.activeSelf);
            Player.Settle();
            Assert.Empty(Engine.FindAll<TitleManager>());
            Assert.True(Shown("start"));
        }

        [Fact]
        public void ProgressSurvivesSceneLoadsAndARestart()
        {
            using var game = new Game(seed: 3);
            game.Do("ready");
            Assert.Equal((100, 50000), (Me.getcurrentCoins(), Me.getEnemyLife()));
            // Held so the Continue reload can be checked to keep this same PlayerManager rather
            // than adding a second one.
            PlayerManager kept = Me;
            game.PlayRound();
            (int coins, int life) = (Me.getcurrentCoins(), Me.getEnemyLife());
            // With seed 3 the round's result is not zero, so the coins move away from 100 and the
            // restart has something to carry.
            Assert.NotEqual(100, coins);
            game.Do("continue");
            Assert.Same(kept, Engine.FindAll<PlayerManager>().Single());

            game.Restart();
            game.Do("ready");
            // A different PlayerManager with the same coins and life shows both were read back
            // from the prefs file, and the coins label shows them too.
            Assert.NotSame(kept, Me);
            Assert.Equal((coins, life), (Me.getcurrentCoins(), Me.getEnemyLife()));
            Assert.Equal(coins.ToString(), TextOf("coins"));
            Assert.Equal("Stop it now… or the manager will get really angry.", TextOf("says"));
        }

        [Fact]
        public void TheFirstPlayOpensTheTutorialAndLaterTheOptionsDo()
        {
            using var game = new Game(tutorialSeen: false);
            game.Do("ready");
            // There are five pages, each left with next, and start stays hidden until the fifth is
            // closed.
            for (int page = 1; page <= 5; page++)
            {
                Assert.True(Shown("tutorial " + page));
                Assert.False(Shown("start"));
                game.Do("next");
            }
            Assert.True(Shown("start"));
            Assert.False(Shown("menu"));
            // Finishing the tutorial writes FirstPlay = 1, which is why ready after the restart
            // goes straight to start.
            Assert.Equal(1, PlayerPrefs.GetInt("FirstPlay"));

            game.Restart();
            game.Do("ready");
            Assert.True(Shown("start"));
            // Opened from the options menu, the same five pages lead back to the menu, not to
            // start.
            game.Do("options");
            game.Do("tutorial");
            for (int page = 1; page <= 5; page++)
            {
                Assert.True(Shown("tutorial " + page));
                game.Do("next");
            }
            Assert.True(Shown("menu"));
        }

        [Fact]
        public void OptionsOpenTheirPagesAndClose()
        {
            using var game = new Game();
            game.Do("ready");
            game.Do("options");
            game.Do("audio");
            // A slider value of 40 shows as "40" and sets the audio volume to 0.4.
            game.Do("slide volume 40");
            Assert.Equal("40", TextOf("volume value"));
            Assert.Equal(0.4f, One<OptionsManager>().audioL.volume);
            game.Do("return");
            // The bonus page opens on the top row; bottom and middle each replace the row shown
            // before.
            game.Do("bonus");
            Assert.True(Shown("top row bonus"));
            game.Do("bottom");
            Assert.Equal((false, true), (Shown("top row bonus"), Shown("bottom row bonus")));
            game.Do("middle");
            Assert.Equal((false, true), (Shown("bottom row bonus"), Shown("middle row bonus")));
            game.Do("return");
            game.Do("hands");
            game.Do("nexthands");
            Assert.Equal((false, true), (Shown("page 1"), Shown("page 2")));
            game.Do("prevhands");
            Assert.Equal((true, false), (Shown("page 1"), Shown("page 2")));
            game.Do("page2");
            Assert.Equal((false, true), (Shown("page 1"), Shown("page 2")));
            game.Do("page1");
            Assert.Equal((true, false), (Shown("page 1"), Shown("page 2")));
            game.Do("return");
            // The link opened by moregames is seen only as console output, which Printed captures
            // while the command runs.
            Assert.Contains("developer?id=Sample+Studio+Games", Printed(() => game.Do("moregames")));
            game.Do("close");
            Assert.False(Shown("menu"));
        }

        [Fact]
        public void TheBetIsHeldUpAndDownAndBookedAtStart()
        {
            using var game = new Game();
            game.Do("ready");
            Slider bet = UI.slider;
            Assert.Equal((1f, 10f, 1f), (bet.minValue, bet.maxValue, bet.value));
            game.Do("hold plus 20");
            Assert.Equal(5, bet.value);
            Assert.Equal("5", TextOf("bet value"));
            game.Do("hold minus 6");
            Assert.Equal(4, bet.value);
            // Start books the bet at once: the saved coins drop to 96 = 100 - 4, while the coins
            // label still reads 100 and the bet label 4.
            game.Do("start");
            Assert.Equal(96, PlayerPrefs.GetInt("Player Coins"));
            Assert.Equal(("100", "4"), (TextOf("coins"), TextOf("bet")));
        }

        [Fact]
        public void CardsAreDealtFiveThenThreeATurnToThirteen()
        {
            using var game = new Game();
            game.Do("ready");
            game.Do("start");
            // The first deal is five cards, and next stays hidden until all five are placed;
            // Place(1) leaves one in the hand.
            Assert.Equal(5, Cards("HandPanel").Count);
            Assert.False(Shown("next"));
            game.Place(1);
            Assert.False(Shown("next"));
            game.Place();
            Assert.True(Shown("next"));
            game.Do("next");
            // From then on, three cards come each turn, and every card already placed is disabled,
            // so it can no longer be dragged.
            Assert.Equal(3, Cards("HandPanel").Count);
            Assert.All(Player.All<Dragable>().Where(card => card.transform.parent.parent.tag != "HandPanel"), card => Assert.False(card.enabled));
            for (int turn = 1; turn <= 4; turn++)
            {
                // Two of the three are placed, and the one left in the hand goes to the fold zone
                // on next, so the fold zone's child count equals the turn.
                game.Place(1);
                Assert.True(Shown("next"));
                game.Do("next");
                Assert.Equal(turn, Round.FoldZone.transform.childCount);
            }
            // Five cards plus four turns of two give thirteen: three on top and five in each of
            // the other rows.
            Assert.Equal((3, 5, 5), (Round.upHand.transform.childCount, Round.midHand.transform.childCount, Round.downHand.transform.childCount));
            Assert.True(Shown("results"));
        }

        [Fact]
        public void CardsAreDraggedBetweenRowsAndTheHandAndZoomed()
        {
            using var game = new Game();
            game.Do("ready");
            game.Do("start");
            string card = Name(Cards("HandPanel")[0]);
            Assert.Contains("top: " + card, game.Do("drag " + card + " up"));
            Assert.Contains("middle: " + card, game.Do("drag " + card + " mid"));
            Assert.Contains("bottom: " + card, game.Do("drag " + card + " down"));
            Assert.Equal((0, 0, 1), (One<ScoreManager>().getPanelUpMembers(), One<ScoreManager>().getPanelMidMembers(), One<ScoreManager>().getPanelDownMembers()));
            game.Do("drag " + card + " hand");
            Assert.Equal(5, Cards("HandPanel").Count);
            Assert.Contains(card + "*", game.Do("zoom " + card));
            Assert.DoesNotContain(card + "*", game.Do("zoom " + card));
            game.Place();
            game.Do("next");
            // In a three-card turn, next stays hidden with all three placed and returns once a
            // card placed this turn goes back to the hand.
            game.Place();
            Assert.False(Shown("next"));
            Assert.Contains("[next]", game.Do("drag " + Name(Cards("PanelMiddle").Last()) + " hand"));
        }

        [Fact]
        public void CompletedRowsShowTheirHands()
        {
            using var game = new Game();
            game.Do("ready");
            game.Do("start");
            game.Place();
            game.Do("next");
            // Values reads cardValue from each slot's first child; the first element of
            // returnStrength is the kind from 1 to 10, hence the minus one when indexing Kinds.
            var bottom = Values(Round.downHand);
            Assert.Equal(5, bottom.Count);
            Assert.Equal(RuleTests.Kinds[Round.returnStrength(bottom)[0] - 1].down, TextOf("bottom hand"));
        }

        [Theory]
        [InlineData(1, 0)]
        [InlineData(3, 5)]
        public void TheOpponentPlacesItsThirteenCardsUnderBothDealers(int seed, int placedAtStart)
        {
            // The two seeds deal the two ways round: with seed 1 the enemy shows no card when the
            // player starts, and with seed 3 it has already placed five.
            using var game = new Game(seed: seed);
            game.Do("ready");
            game.Do("start");
            Assert.Equal(placedAtStart, Face(UI.aiMgr.topThree) + Face(UI.aiMgr.midFive) + Face(UI.aiMgr.bottomFive));
            game.Place();
            game.Do("next");
            game.Turns();
            Assert.Equal((3, 5, 5), (Face(UI.aiMgr.topThree), Face(UI.aiMgr.midFive), Face(UI.aiMgr.bottomFive)));
            Assert.NotEqual("", UI.enemyDownType.text + UI.enemyFoul.activeSelf);
        }

        [Fact]
        public void ResultsPayTheBetAndTheBoardCanBeViewed()
        {
            using var game = new Game();
            game.Do("ready");
            game.Do("slide bet 3");
            game.PlayRound();
            // The difference in points is paid at the bet: totals of 6 and 0 at a bet of 3 would
            // give 118 coins and 49982 enemy life.
            int won = int.Parse(TextOf("player total")) - int.Parse(TextOf("enemy total"));
            Assert.Equal(100 + 3 * won, Me.getcurrentCoins());
            Assert.Equal(50000 - 3 * won, Me.getEnemyLife());
            Assert.Equal(Me.getcurrentCoins(), PlayerPrefs.GetInt("Player Coins"));
            // board shows the battle without next or continue; results brings continue back, and
            // back returns to the battle once more.
            game.Do("board");
            Assert.Equal((true, false, false), (Shown("battle"), Shown("next"), Shown("continue")));
            game.Do("results");
            Assert.True(Shown("continue"));
            game.Do("back");
            Assert.Equal((true, false), (Shown("battle"), Shown("continue")));
        }

        [Fact]
        public void ContinueStartsTheNextRoundWithAnAdEveryOtherTime()
        {
            using var game = new Game();
            game.Do("ready");
            game.PlayRound();
            // The interstitial stub prints a line when it is shown, so Printed tells whether an ad
            // ran: after the first and third continue, but not after the second.
            Assert.Contains("[interstitial ad", Printed(() => game.Do("continue")));
            Assert.True(Shown("start"));
            game.PlayRound();
            Assert.DoesNotContain("[interstitial ad", Printed(() => game.Do("continue")));
            game.PlayRound();
            Assert.Contains("[interstitial ad", Printed(() => game.Do("continue")));
        }

        [Fact]
        public void TheSecondEnemyTurnsIntoTheAlien()
        {
            using var game = new Game();
            PlayerPrefs.SetInt("Enemy Number", 2);
            PlayerPrefs.SetInt("Current Text", 9);
            PlayerPrefs.SetInt("Enemy Life", 30000);
            game.Do("ready");
            Assert.Equal("-#*!'&#,#$.$|$/};% (we have come to play poker)", TextOf("says"));
            Assert.Equal(("alien", "alien"), (UI.enemyAvatar.GetComponent<Image>().sprite.name, UI.smallAvatar.sprite.name));
            game.Do("start");
            Assert.StartsWith("&%", TextOf("says"));
        }

        [Fact]
        public void AFantasyRoundIsSortedPlacedConfirmedAndScored()
        {
            using var game = new Game();
            game.Do("ready");
            // Sets the fantasy flag and the last bet on the kept PlayerManager, then reloads the
            // battle so it opens in fantasy mode with that bet.
            Me.setFantasy();
            Me.setLastBet(2);
            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
            Player.Settle();
            Assert.Equal(("2", true), (TextOf("bet"), Shown("fantasy")));
            game.Do("play");
            Assert.Equal(14, Round.fantasyHand.transform.childCount);
            // sort alternates: the first orders the hand by cardNumber, the second by realNumber.
            game.Do("sort");
            int[] numbers = Cards("HandPanel").Select(card => card.cardNumber).ToArray();
            Assert.Equal(numbers.OrderBy(n => n), numbers);
            game.Do("sort");
            int[] suits = Cards("HandPanel").Select(card => card.realNumber).ToArray();
            Assert.Equal(suits.OrderBy(n => n), suits);
            game.Place(1);
            Assert.True(Shown("confirm"));
            // Confirm scores the round straight away: continue shows and both sides' rows are
            // full.
            string screen = game.Do("confirm");
            Assert.Contains("[continue]", screen);
            Assert.Equal((3, 5, 5), (Face(UI.aiMgr.topThree), Face(UI.aiMgr.midFive), Face(UI.aiMgr.bottomFive)));
            Assert.Equal((3, 5, 5), (Round.upHand.transform.childCount, Round.midHand.transform.childCount, Round.downHand.transform.childCount));
        }

        [Fact]
        public void TheEnemyPlaysItsFantasyFaceDownAndRevealsIt()
        {
            using var game = new Game(seed: 2);
            game.Do("ready");
            Me.activateEnemyFantasy();
            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
            Player.Settle();
            game.Do("start");
            game.Place();
            // The enemy's fantasy rows go down face down, shown as the back sprite in all five
            // bottom slots.
            Assert.Contains("enemy bottom: back back back back back", game.Do("next"));
            game.Turns();
            Assert.True(Shown("continue"));
            Assert.DoesNotContain(UI.aiMgr.topThree.Concat(UI.aiMgr.midFive).Concat(UI.aiMgr.bottomFive), image => image.sprite.name == "back");
        }

        [Fact]
        public void TheRewardedAdRestoresCoinsAndAFreshEnemy()
        {
            using var game = new Game();
            PlayerPrefs.SetInt("Player Coins", -5);
            PlayerPrefs.SetInt("Enemy Life", 20000);
            game.Do("ready");
            game.Do("start");
            Assert.True(Shown("game over"));
            // The stub's rewarded video counts as watched at once, which restores 100 coins and a
            // fresh enemy at 50000 life, on screen as well.
            game.Do("ad");
            Assert.Equal((100, 50000), (Me.getcurrentCoins(), Me.getEnemyLife()));
            Assert.Equal("100", TextOf("coins"));
        }

        [Fact]
        public void TheEndSwitchesTheEnemyAndRatesTheGame()
        {
            using var game = new Game();
            game.Do("ready");
            game.PlayRound();
            Me.setEnemyLife(0);
            game.Do("continue");
            Assert.True(Shown("end"));
            Assert.Contains("details?id=" + Scenes.GameId, Printed(() => game.Do("rate")));
            game.Do("end");
            // end resets the save to 100 coins, 50000 enemy life, text 0 and enemy number 2, then
            // returns to the title's ready button.
            Assert.Equal((100, 50000, 0, 2), (PlayerPrefs.GetInt("Player Coins"), PlayerPrefs.GetInt("Enemy Life"), PlayerPrefs.GetInt("Current Text"), PlayerPrefs.GetInt("Enemy Number")));
            Assert.True(Shown("ready"));
        }

        [Fact]
        public void QuitEndsTheProgram()
        {
            using var game = new Game();
            PlayerPrefs.SetInt("Player Coins", -1);
            game.Do("ready");
            game.Do("start");
            game.Do("quit");
            Assert.True(Engine.quitting);
        }
    }
}
