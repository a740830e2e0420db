/*
 * Builds each of the game's three scenes in code when the engine loads its build index: the title,
 * the battle with all its managers wired to each other and to their UI objects, and the end
 * screen. Helpers create named GameObjects, labels, pictures, buttons and sliders; the names they
 * give are what Player commands type and what the screen prints. The engine holds back Awake while
 * a scene builder runs, so every field here is assigned before any script wakes. The battle also
 * builds hidden card templates and an inactive outside object where cards leave the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DeucesHost
{
    // The game's three scenes, built in code as the Unity scenes would hold them: objects, scripts, fields, buttons.
    public static class Scenes
    {
        /// <summary>
        /// Boot puts this into Application.identifier before scene 0 loads.
        /// </summary>
        public const string GameId = "com.samplestudiogames.deucesupvsdown";
        static readonly string[] Ranks = { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };
        static readonly string[] Suits = { "H", "C", "D", "S" };

        /// <summary>
        /// Build indices 0, 1 and 2 are the title, the battle and the end; a builder runs only when
        /// the engine loads its index, after every object not kept by DontDestroyOnLoad is removed.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterScene(0, Title);
            Engine.RegisterScene(1, Battle);
            Engine.RegisterScene(2, End);
        }

        /// <summary>
        /// Every object the scenes make comes through here: a tag only when one is given, so the
        /// rest stay Untagged, the parent set before the active flag, and an object made inactive
        /// is hidden from the screen and from commands from the start.
        /// </summary>
        static GameObject Node(string name, GameObject parent, string tag = null, bool active = true)
        {
            var node = new GameObject(name);
            if (tag != null)
            {
                node.tag = tag;
            }
            if (parent != null)
            {
                node.transform.SetParent(parent.transform);
            }
            node.SetActive(active);
            return node;
        }

        /// <summary>
        /// Text defaults to empty, which the screen treats as no content, so a label prints nothing
        /// until its text is set.
        /// </summary>
        static Text Label(string name, GameObject parent, string text = "", bool active = true)
        {
            Text label = Node(name, parent, null, active).AddComponent<Text>();
            label.text = text;
            return label;
        }

        static Image Picture(string name, GameObject parent, Sprite sprite, bool active = true)
        {
            Image image = Node(name, parent, null, active).AddComponent<Image>();
            image.sprite = sprite;
            return image;
        }

        /// <summary>
        /// onClick calls run in the order given, so a button with two calls, like play, runs the
        /// first fully before the second.
        /// </summary>
        static GameObject Press(string name, GameObject parent, params Action[] calls)
        {
            GameObject node = Node(name, parent);
            node.AddComponent<Button>().onClick.AddRange(calls);
            return node;
        }

        /// <summary>
        /// Press and release are called around a plain click as well as by the hold command.
        /// </summary>
        static void Held(string name, GameObject parent, Action press, Action release)
        {
            Button button = Press(name, parent).GetComponent<Button>();
            button.onPress = press;
            button.onRelease = release;
        }

        static Slider MakeSlider(string name, GameObject parent, float min, float max)
        {
            Slider slider = Node(name, parent).AddComponent<Slider>();
            slider.maxValue = max;
            slider.minValue = min;
            return slider;
        }

        /// <summary>
        /// Sprites carry only a name; the screen prints it and commands find cards by it.
        /// </summary>
        static Sprite Art(string name)
        {
            return new Sprite { name = name };
        }

        // Card number = suit * 13 + rank (rank 0 = A ... 12 = K; suits H, C, D, S), then the back as number 52.
        static List<Sprite> CardArt()
        {
            // Example: 3D is suit D at index 2 and rank 3 at index 2, so it lands at 2 * 13 + 2 =
            // 28; the list holds 53 sprites.
            List<Sprite> art = Suits.SelectMany(suit => Ranks.Select(rank => Art(rank + suit))).ToList();
            art.Add(Art("back"));
            return art;
        }

        static void Title()
        {
            // The manager sits on its own root, outside the title canvas.
            TitleManager title = Node("TitleManager", null).AddComponent<TitleManager>();
            GameObject canvas = Node("title", null);
            Label("name", canvas, "Deuces Up vs Down");
            // The loading label starts hidden; the manager gets its GameObject, not the Text.
            title.loadingBubble = Label("loading", canvas, "Loading...", false).gameObject;
            Press("ready", canvas, title.ReadyButtonPressed);
        }

        static void End()
        {
            GameEndManager end = Node("GameEndManager", null).AddComponent<GameEndManager>();
            GameObject canvas = Node("end", null);
            Label("message", canvas, "You beat the enemy!");
            // The end button is wired to endButtonPressed and also handed to the manager as
            // endButton.
            end.endButton = Press("end", canvas, end.endButtonPressed);
            Press("rate", canvas, end.rateButtonPressed);
        }

        static void Battle()
        {
            // Scripts first, in the order their Start must run: UIManager before RoundManager and PlayerManager,
            // after EnemyManager (whose first avatar the second enemy's story may turn into the alien).
            EnemyManager enemy = Node("EnemyManager", null).AddComponent<EnemyManager>();
            UIManager ui = Node("UIManager", null).AddComponent<UIManager>();
            RoundManager round = Node("RoundManager", null).AddComponent<RoundManager>();
            AIManager ai = Node("AIManager", null).AddComponent<AIManager>();
            ScoreManager score = Node("ScoreManager", null).AddComponent<ScoreManager>();
            CardManager deck = Node("CardManager", null).AddComponent<CardManager>();
            AdManager ads = Node("AdManager", null).AddComponent<AdManager>();
            FantasyManager fantasy = Node("FantasyManager", null).AddComponent<FantasyManager>();
            OptionsManager options = Node("OptionsManager", null).AddComponent<OptionsManager>();
            // The only object tagged PlayerManager in these scenes, so a search by that tag finds
            // just it.
            PlayerManager player = Node("PlayerManager", null, "PlayerManager").AddComponent<PlayerManager>();
            player.opMgr = options;
            // The AudioSource goes on the options manager's own object.
            options.audioL = options.gameObject.AddComponent<AudioSource>();
            // UIManager, RoundManager and AIManager point at each other in both directions, as do
            // UIManager and AdManager.
            ui.rMgr = round;
            ui.aiMgr = ai;
            ui.eMgr = enemy;
            ui.adMgr = ads;
            ads.uiManager = ui;
            round.uiMgr = ui;
            round.aiMgr = ai;
            round.cManager = deck;
            round.scMgr = score;
            ai.rdMgr = round;
            ai.uiMgr = ui;
            ai.cManager = deck;
            enemy.uiMgr = ui;
            options.uiMgr = ui;
            // Round and AI hold the same list instance of 53 sprites.
            round.cardImages = CardArt();
            ai.cardImages = round.cardImages;
            ui.hira = Art("hira");
            ui.alien = Art("alien");
            // Only hira is in the avatar list; the alien sprite is kept on UIManager alone.
            enemy.enemyAvatarList = new[] { ui.hira };

            GameObject canvas = Node("screen", null);

            GameObject enemyArea = Node("enemy", canvas);
            // The big enemy avatar is one object reached from both EnemyManager and UIManager, as
            // is the speech label below it.
            enemy.avatarPlace = Picture("avatar", enemyArea, ui.hira);
            ui.enemyAvatar = enemy.avatarPlace.gameObject;
            ui.hiraBubble = Label("says", enemyArea);
            enemy.hiraBubble = ui.hiraBubble;
            // The enemy life bar runs from 0 to 50000 and starts full.
            ui.enemyLifeSlider = MakeSlider("enemy life bar", enemyArea, 0, 50000);
            ui.enemyLifeSlider.value = 50000;
            ui.enemyCurrentCoins = Label("enemy life", enemyArea);

            // Start screen: coins and the bet.
            ui.startUI = Node("start", canvas);
            ui.displayCoins = Label("coins", ui.startUI);
            // The bet slider starts with range 0 to 1 in whole steps, so only 0 and 1 are possible
            // until its bounds change.
            ui.slider = MakeSlider("bet", ui.startUI, 0, 1);
            ui.slider.wholeNumbers = true;
            ui.sliderValue = Label("bet value", ui.startUI);
            // The listener drops the new value; sliderMovement is called with no argument.
            ui.slider.onValueChanged.AddListener(value => ui.sliderMovement());
            // minus and plus are held buttons: hold plus 40 calls plusStart, runs at least 40
            // frames, then calls plusStop.
            Held("minus", ui.startUI, ui.minusStart, ui.minusStop);
            Held("plus", ui.startUI, ui.plusStart, ui.plusStop);
            Press("start", ui.startUI, ui.deleteStartUI);

            // Battle: the player's board, hand and fold zone, the enemy's rows.
            ui.battleUI = Node("battle", canvas);
            ui.smallAvatar = Picture("enemy avatar", ui.battleUI, ui.hira);
            ui.battleCoins = Label("coins", ui.battleUI);
            ui.battleBet = Label("bet", ui.battleUI);
            GameObject enemyBoard = Node("enemy board", ui.battleUI);
            // Each enemy row is a Zone of images with no sprite, so it prints as enemy top: -
            // until sprites are set.
            ai.topThree = EnemyRow("enemy top", enemyBoard, 3);
            ai.upResults = Label("enemy top hand", enemyBoard).gameObject;
            ai.midFive = EnemyRow("enemy middle", enemyBoard, 5);
            ai.midResults = Label("enemy middle hand", enemyBoard).gameObject;
            ai.bottomFive = EnemyRow("enemy bottom", enemyBoard, 5);
            ai.downResults = Label("enemy bottom hand", enemyBoard).gameObject;
            // The AI gets the same labels twice, as GameObjects and as their Text components.
            ai.upResultsText = ai.upResults.GetComponent<Text>();
            ai.midResultsText = ai.midResults.GetComponent<Text>();
            ai.downResultsText = ai.downResults.GetComponent<Text>();
            GameObject board = Node("board", ui.battleUI);
            // Row returns the inner holder, so these fields point at where cards are parented, not
            // at the drop area.
            round.upHand = Row("top", "PanelUp", board, score);
            round.upResultsText = Label("top hand", board);
            round.midHand = Row("middle", "PanelMiddle", board, score);
            round.midResultsText = Label("middle hand", board);
            round.downHand = Row("bottom", "PanelDown", board, score);
            round.downResultsText = Label("bottom hand", board);
            round.upResults = round.upResultsText.gameObject;
            round.midResults = round.midResultsText.gameObject;
            round.downResults = round.downResultsText.gameObject;
            // The hand sits inside two wrappers like the rows; it carries the HandPanel tag,
            // prints as a Zone and receives hand drags through HandDropArea.
            round.handPanel = Node("hand", Wrapped("hand", ui.battleUI), "HandPanel");
            round.handPanel.AddComponent<Zone>();
            round.handPanel.AddComponent<HandDropArea>().uiMgr = ui;
            for (int i = 0; i < 5; i++)
            {
                // Five slots named hand 1 to hand 5, each also tagged HandPanel; cards in them
                // print on the hand line because Cards descends into them.
                ui.handPositions.Add(Node("hand " + (i + 1), round.handPanel, "HandPanel"));
            }
            round.handZone1 = ui.handPositions[0];
            round.handZone2 = ui.handPositions[1];
            round.handZone3 = ui.handPositions[2];
            round.handZone4 = ui.handPositions[3];
            round.handZone5 = ui.handPositions[4];
            // Fold and discard are the same object.
            round.FoldZone = Node("fold", ui.battleUI);
            round.FoldZone.AddComponent<Zone>();
            round.discardZone = round.FoldZone;
            round.nextButton = Press("next", ui.battleUI, round.nextTurn);
            ui.returningButton = Press("results", ui.battleUI, ui.showResults);
            // The results button is built hidden, so it can be neither seen nor pressed until
            // something shows it.
            ui.returningButton.SetActive(false);

            // Fantasyland: 14 cards, sorted and placed into the fantasy rows, then confirmed.
            ui.fantasyUI = Node("fantasy", canvas);
            ui.fantasyBattleCoins = Label("coins", ui.fantasyUI);
            ui.fantasyBattleBet = Label("bet", ui.fantasyUI);
            // play runs startFantasy and then RoundStart.
            ui.fantasyButton = Press("play", ui.fantasyUI, ui.startFantasy, round.RoundStart);
            // Fantasy rows carry the same tags as the board rows; a drag targets whichever shown
            // one comes last in hierarchy order.
            round.fantasyUpPanel = Row("fantasy top", "PanelUp", ui.fantasyUI, score);
            round.fantasyMidPanel = Row("fantasy middle", "PanelMiddle", ui.fantasyUI, score);
            round.fantasyDownPanel = Row("fantasy bottom", "PanelDown", ui.fantasyUI, score);
            // The fantasy hand is a Row tagged HandPanel but starts hidden; a hand drag still
            // prefers a shown HandDropArea over its DropArea.
            round.fantasyHand = Row("fantasy hand", "HandPanel", ui.fantasyUI, score);
            round.fantasyHand.SetActive(false);
            ui.fantasyHand = round.fantasyHand;
            round.miniHand = Node("mini hand", ui.fantasyUI);
            round.miniHand.AddComponent<Zone>();
            GameObject sort = Press("sort", ui.fantasyUI, fantasy.orderCards);
            // The sort button's Image starts on sort by number, so the buttons line shows it as
            // [sort: sort by number].
            fantasy.buttonimages = new List<Sprite> { Art("sort by suit"), Art("sort by number") };
            fantasy.buttonImage = sort.AddComponent<Image>();
            fantasy.buttonImage.sprite = fantasy.buttonimages[1];
            round.fantasyButton = Press("confirm", ui.fantasyUI, round.fantasyCheck);
            round.fantasyButton.SetActive(false);
            // outside is an inactive root off the canvas: cards moved under it vanish from the
            // screen and from commands, and the same object serves both fantasy outside zones and
            // the card template.
            GameObject outside = Node("outside", null, null, false);
            fantasy.handPanel = round.fantasyHand;
            fantasy.miniPanel = round.miniHand;
            fantasy.outsideZone = outside;
            fantasy.outsideMiniZone = outside;

            // Results: row against row, fouls, scoops, points and coins.
            ui.resultsUI = Node("results", canvas, null, false);
            ResultsSide(ui, "player", true);
            ResultsSide(ui, "enemy", false);
            ui.lines = Node("lines", ui.resultsUI);
            ui.betInResult = Label("bet", ui.resultsUI);
            ui.resultsPlus = Label("sign", ui.resultsUI, "+");
            ui.finalPoints = Label("final points", ui.resultsUI);
            ui.receivingCoins = Label("coins won", ui.resultsUI);
            Press("continue", ui.resultsUI, ui.restartBattle);
            Press("board", ui.resultsUI, ui.hideResults);
            Press("back", ui.resultsUI, ui.BackToBattle);

            ui.gameOverUI = Node("game over", canvas);
            Label("message", ui.gameOverUI, "No coins left. Watch an ad for 100 coins?");
            Press("ad", ui.gameOverUI, ads.getAd);
            Press("quit", ui.gameOverUI, ui.EndGame);

            // The options button hangs straight off the canvas, so no phase panel hides it.
            Press("options", canvas, ui.optionsButton);
            BuildOptions(options, ui, canvas);

            // The card and small-card templates that RoundManager instantiates.
            GameObject templates = Node("templates", null, null, false);
            GameObject card = Node("card", templates);
            // CanvasGroup is what the screen uses to recognise a card holder; the face child
            // carries Dragable, CardScript and the Image whose sprite names the card.
            card.AddComponent<CanvasGroup>();
            GameObject face = Node("face", card);
            Dragable drag = face.AddComponent<Dragable>();
            face.AddComponent<CardScript>();
            face.AddComponent<Image>();
            // parentToMove is the holder, whose scale the zoom command and the * mark read.
            drag.parentToMove = card.transform;
            drag.movingGameObject = card;
            drag.scoreManager = score;
            drag.rMgr = round;
            drag.outsideZone = outside;
            drag.miniHandPanel = round.miniHand;
            round.card = card;
            // The mini card is a single object with MiniCard and Image, with no holder around it.
            round.smallCard = Node("mini card", templates);
            round.smallCard.AddComponent<MiniCard>();
            round.smallCard.AddComponent<Image>();
        }

        static List<Image> EnemyRow(string name, GameObject parent, int size)
        {
            GameObject row = Node(name, parent);
            row.AddComponent<Zone>();
            // Images are named after the row plus 1 to size, such as enemy middle 5, and start
            // with no sprite.
            return Enumerable.Range(1, size).Select(i => Picture(name + " " + i, row, null)).ToList();
        }

        // Dragging puts the area that a card leaves, and its parent, last among their siblings: two wrappers
        // keep the rows in their places.
        static GameObject Wrapped(string name, GameObject parent)
        {
            // Example: Wrapped("top", board) makes board, top row, top place and returns top
            // place; Row then adds top under it.
            return Node(name + " place", Node(name + " row", parent));
        }

        // A drop area and the holder inside it carry the same tag; cards go into the holder, which is returned.
        static GameObject Row(string name, string tag, GameObject parent, ScoreManager score)
        {
            // Names follow the given one: top for the area, top cards for the holder; the Zone
            // sits on the area, so the screen prints one line top: with the cards found in the
            // holder below it.
            GameObject area = Node(name, Wrapped(name, parent), tag);
            GameObject holder = Node(name + " cards", area, tag);
            area.AddComponent<Zone>();
            // Drops onto the area are sent to the holder through parentToGoTo.
            DropArea drop = area.AddComponent<DropArea>();
            drop.parentToGoTo = holder.transform;
            drop.sMgr = score;
            return holder;
        }

        /// <summary>
        /// Builds one side of the results; player picks whether the objects go to UIManager's
        /// player or enemy fields, and the side word prefixes every name, as in enemy top bonus.
        /// </summary>
        static void ResultsSide(UIManager ui, string side, bool player)
        {
            // The side's heading label reads You or Enemy.
            GameObject tags = Label(side, ui.resultsUI, player ? "You" : "Enemy").gameObject;
            GameObject main = Node(side + " hands", ui.resultsUI);
            Text[] types = { Label(side + " top", main), Label(side + " middle", main), Label(side + " bottom", main) };
            // The bonus labels sit in the hands group with the hand types, while per-row points,
            // won marks, foul, scoop and total hang directly on the results panel.
            Text[] points = { Label(side + " top bonus", main), Label(side + " middle bonus", main), Label(side + " bottom bonus", main) };
            Text[] rows = { Label(side + " top points", ui.resultsUI), Label(side + " middle points", ui.resultsUI), Label(side + " bottom points", ui.resultsUI) };
            Sprite win = Art("won");
            // One won sprite per side; the three won images, FOUL and SCOOP start hidden.
            Image[] won = { Picture(side + " top won", ui.resultsUI, win, false), Picture(side + " middle won", ui.resultsUI, win, false), Picture(side + " bottom won", ui.resultsUI, win, false) };
            GameObject foul = Label(side + " foul", ui.resultsUI, "FOUL", false).gameObject;
            GameObject scoop = Label(side + " scoop", ui.resultsUI, "SCOOP", false).gameObject;
            Text total = Label(side + " total", ui.resultsUI);
            if (player)
            {
                (ui.playerTags, ui.playerMain, ui.playerFoul, ui.playerScoop, ui.playerTotalPoints) = (tags, main, foul, scoop, total);
                (ui.playerUpType, ui.playerMidType, ui.playerDownType) = (types[0], types[1], types[2]);
                (ui.playerUpPoints, ui.playerMidPoints, ui.playerDownPoints) = (points[0], points[1], points[2]);
                (ui.p_bPoints_Up, ui.p_bPoints_Mid, ui.p_bPoints_Down) = (rows[0], rows[1], rows[2]);
                (ui.playerUpImage, ui.playerMidImage, ui.playerDownImage) = (won[0], won[1], won[2]);
            }
            else
            {
                (ui.enemyTags, ui.enemyMain, ui.enemyFoul, ui.enemyScoop, ui.enemyTotalPoints) = (tags, main, foul, scoop, total);
                (ui.enemyUpType, ui.enemyMidType, ui.enemyDownType) = (types[0], types[1], types[2]);
                (ui.enemyUpPoints, ui.enemyMidPoints, ui.enemyDownPoints) = (points[0], points[1], points[2]);
                (ui.e_bPoints_Up, ui.e_bPoints_Mid, ui.e_bPoints_Down) = (rows[0], rows[1], rows[2]);
                (ui.enemyUpImage, ui.enemyMidImage, ui.enemyDownImage) = (won[0], won[1], won[2]);
            }
        }

        static void BuildOptions(OptionsManager options, UIManager ui, GameObject canvas)
        {
            // The options overlay starts hidden; the menu panel inside it is shown, and every
            // sub-panel below starts hidden.
            ui.optionsUI = Node("options", canvas, null, false);
            options.optionsUI = ui.optionsUI;
            options.optionsPanel = Node("menu", ui.optionsUI);
            Press("audio", options.optionsPanel, options.AudioOptions);
            Press("bonus", options.optionsPanel, options.BonusOptions);
            Press("hands", options.optionsPanel, options.handsButton);
            Press("tutorial", options.optionsPanel, options.NextTutorial);
            Press("moregames", options.optionsPanel, options.openMoreGames);
            // The close button is also kept as closingX and calls UIManager's exitOptionsButton,
            // not the options manager.
            options.closingX = Press("close", options.optionsPanel, ui.exitOptionsButton);

            options.audioPanel = Node("audio", ui.optionsUI, null, false);
            options.audioSlider = MakeSlider("volume", options.audioPanel, 0, 100);
            options.audioText = Label("volume value", options.audioPanel);
            options.audioSlider.onValueChanged.AddListener(value => options.audioSliderMovement());
            options.audioSlider.value = 100;
            // Each sub-panel has its own button named return; a typed return presses the last
            // shown one.
            Press("return", options.audioPanel, options.returnFromAudio);

            options.bonusPanel = Node("bonus", ui.optionsUI, null, false);
            Press("top", options.bonusPanel, options.buttonBonusUp);
            Press("middle", options.bonusPanel, options.buttonBonusMid);
            Press("bottom", options.bonusPanel, options.buttonBonusDown);
            // Of the three bonus pages only the top row starts shown; the poker hands likewise
            // start on page 1.
            options.bonusPanelUp = Label("top row bonus", options.bonusPanel,
                "pair 66 1, 77 2, 88 3, 99 4, 1010 5, JJ 6, QQ 7, KK 8, AA 9; trips 222 10 ... KKK 21, AAA 22").gameObject;
            options.bonusPanelMid = Label("middle row bonus", options.bonusPanel,
                "three of kind 2, straight 4, flush 8, full house 12, four of kind 20, straight flush 30, royal flush 50", false).gameObject;
            options.bonusPanelDown = Label("bottom row bonus", options.bonusPanel,
                "straight 2, flush 4, full house 6, four of kind 10, straight flush 15, royal flush 25", false).gameObject;
            Press("return", options.bonusPanel, options.returnFromBonus);

            options.handsPanel = Node("poker hands", ui.optionsUI, null, false);
            options.handsPanel1 = Label("page 1", options.handsPanel, "high card < pair < two pair < three of kind < straight").gameObject;
            options.handsPanel2 = Label("page 2", options.handsPanel, "straight < flush < full house < four of kind < straight flush < royal flush", false).gameObject;
            Press("page1", options.handsPanel, options.buttonHands1);
            Press("page2", options.handsPanel, options.buttonHands2);
            Press("nexthands", options.handsPanel, options.nextPokerHands);
            Press("prevhands", options.handsPanel, options.previousPokerHands);
            Press("return", options.handsPanel, options.returnFromHands);

            string[] pages =
            {
                "Tutorial 1/5: build three rows, top 3 cards, middle 5, bottom 5, against the enemy's.",
                "Tutorial 2/5: place your first five cards, then each turn two of three; the third is folded.",
                "Tutorial 3/5: the bottom row must beat the middle, the middle the top, or your hand is foul.",
                "Tutorial 4/5: each row won scores, all three scoop; strong rows earn bonus points, times your bet.",
                "Tutorial 5/5: queens or better on top take you to Fantasyland: 14 cards at once next round.",
            };
            // Each page is a hidden label under the options overlay, named tutorial 1 to 5, with a
            // next button calling NextTutorial like the menu's tutorial button.
            GameObject[] panels = pages.Select((text, i) =>
            {
                GameObject panel = Label("tutorial " + (i + 1), ui.optionsUI, text, false).gameObject;
                // These share the name next with the battle's next button; built later under the
                // canvas, a shown one wins, so typing next on a tutorial page does not reach
                // round.nextTurn.
                Press("next", panel, options.NextTutorial);
                return panel;
            }).ToArray();
            (options.tutorialPanel1, options.tutorialPanel2, options.tutorialPanel3, options.tutorialPanel4, options.tutorialPanel5) =
                (panels[0], panels[1], panels[2], panels[3], panels[4]);
        }
    }
}
