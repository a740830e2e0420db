/*
 * Runs the card battle's screens: it switches between the start, battle, results, fantasy, options
 * and game-over panels, shows hand names and points, and turns each round's outcome into coins.
 * Start finds the PlayerManager by tag and reads coins and mode from it. deleteStartUI takes the
 * bet from the slider and calls RoundManager.RoundStart. displayResults reads the six strength
 * arrays, the two foul flags and the bonus points on RoundManager and AIManager, so all of these
 * must be set for the round before it runs. Coins, enemy life and the dialogue index are saved to
 * PlayerPrefs, and restartBattle or increaseCoins move on by loading another scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour {

	//Managers
	public RoundManager rMgr;
    public AIManager aiMgr;
    /// <summary>
    /// Found in Start from the object tagged PlayerManager rather than set in the Inspector. Every
    /// method that touches coins, enemy life, fantasy mode or dialogue goes through it, so none of
    /// them can run before Start.
    /// </summary>
    protected PlayerManager pMgr;
    public EnemyManager eMgr;
    protected GameObject pManager;

    public Text sliderValue;

    public Slider slider;

	//Sprites
	public Sprite alien;
    public Sprite hira;

	//UIs
	public GameObject startUI;
    public GameObject battleUI;
	public GameObject resultsUI;
	public GameObject gameOverUI;
	public GameObject optionsUI;

	public List<Sprite> goodAndBad = new List<Sprite>();
	public List<GameObject> handPositions = new List<GameObject>();

	//Ads
	public GameObject playerFoul;
	public GameObject enemyFoul;
	public Slider enemyLifeSlider;
	public AdManager adMgr;
	public GameObject enemyAvatar;
	public Image smallAvatar;
	public GameObject playerTags;
	public GameObject playerMain;
	public GameObject enemyTags;
	public GameObject enemyMain;

	//Fantasy
	[Header("Fantasy")]
	public GameObject fantasyUI;
	public Text fantasyBattleCoins;
	public Text fantasyBattleBet;
	public GameObject fantasyHand;
	public GameObject fantasyButton;

	//Current Coins
	public Text displayCoins;
	public Text battleCoins;
	public Text battleBet;

    //Hand types and scores
    [Header ("Hand types and scores")]
    public Text playerUpType;
    public Text playerMidType;
    public Text playerDownType;

    public Text enemyUpType;
    public Text enemyMidType;
    public Text enemyDownType;

    public Text playerUpPoints;
    public Text playerMidPoints;
    public Text playerDownPoints;
    public Text playerTotalPoints;

    public Text enemyUpPoints;
    public Text enemyMidPoints;
    public Text enemyDownPoints;
    public Text enemyTotalPoints;

    public Text resultsPlus;
    public Text finalPoints;
    public Text receivingCoins;
    public Text enemyCurrentCoins;
    public Text hiraBubble;

    //Images and points
    [Header ("Images and Points")]
    public Image playerUpImage;
    public Image playerMidImage;
    public Image playerDownImage;
    public Image enemyUpImage;
    public Image enemyMidImage;
    public Image enemyDownImage;

    public Text p_bPoints_Up;
    public Text p_bPoints_Mid;
    public Text p_bPoints_Down;
    public Text e_bPoints_Up;
    public Text e_bPoints_Mid;
    public Text e_bPoints_Down;

    public Text betInResult;

    //Bet and Coins stuff
	protected float currentBet;
	protected int currentCoins;
    /// <summary>
    /// True while the plus bet button is held. Update moves the slider while it is set, timed by
    /// plusHeldFrames.
    /// </summary>
    protected bool plusPress;
    protected int plusHeldFrames;
    protected bool minusPress;
    protected int minusHeldFrames;

	//Foul stuff
	protected bool  playerIsFoul;
	protected bool enemyIsFoul;

	//Arrays for the strength of the enemy's hands
    protected int[] enemyStrengthDown = new int[7];
    protected int[] enemyStrengthMid = new int[7];
    protected int[] enemyStrengthUp = new int[5];

	//Arrays for the strength of player's hands
    protected int[] playerStrengthDown = new int[7];
    protected int[] playerStrengthMid = new int[7];
    protected int[] playerStrengthUp = new int[5];

	/// <summary>
	/// True while the alien sprite is the enemy's face. printText2 cases 9 to 11 set it and case 12
	/// clears it. deleteStartUI reads it to pick the small avatar and the enemy's text routine.
	/// </summary>
	protected bool alienShown;

	int displayedText;

	//Other
	public GameObject returningButton;
	public GameObject lines;

	public GameObject playerScoop;
	public GameObject enemyScoop;

    void Awake () {
            
    }

    void Start () {
        // FindGameObjectWithTag returns null when no object has the tag, and then the next line
        // throws.
        pManager = GameObject.FindGameObjectWithTag("PlayerManager");
        pMgr = pManager.GetComponent<PlayerManager>();

        currentCoins = pMgr.getcurrentCoins();

        if (!pMgr.isFantasy()) {
            startUI.SetActive(true);
            battleUI.SetActive(false);
            resultsUI.SetActive(false);
            playerFoul.SetActive(false);
            enemyFoul.SetActive(false);
            fantasyUI.SetActive(false);
            gameOverUI.SetActive(false);
            optionsUI.SetActive(false);
            displayCoins.text = currentCoins.ToString();
            // Integer division runs before Mathf.Round, so the cap is coins divided by ten with
            // the remainder dropped. For example, 157 coins allows a bet of at most 15.
            slider.maxValue = Mathf.Round(currentCoins/10); 
            enemyLifeSlider.value = pMgr.getEnemyLife();
            enemyCurrentCoins.text = pMgr.getEnemyLife().ToString();

            // Enemy number 2 uses the second dialogue set. Any other value uses the first,
            // including the default 0 when the key was never saved.
            if (PlayerPrefs.GetInt("Enemy Number") == 2) {
                selectHiraText2();

            } else {

            selectHiraText();
            }

        } else {
            fantasyUI.SetActive(true);

            playerFoul.SetActive(false);
            enemyFoul.SetActive(false);
            battleUI.SetActive(false);
            startUI.SetActive(false);
            gameOverUI.SetActive(false);
            optionsUI.SetActive(false);

            // Fantasy mode skips the start screen and its slider, so the bet is the one that
            // activateFantasy saved.
            currentBet = pMgr.getLastBet();

            fantasyBattleCoins.text = currentCoins.ToString();
            fantasyBattleBet.text = currentBet.ToString();
        }
    }

    void Update () {
        // The counter is checked before it is incremented. On a fresh hold the counts 0, 1, 2 and
        // 3 pass, the step fires at 4, and the counter resets to 0 and counts up again, so the
        // slider moves on the fifth frame and then every fourth frame. plusStop does not clear the
        // counter, so a later hold picks up from the stored count. The Slider clamps its value, so
        // holding past the limit changes nothing.
        if (plusPress) {
            if (plusHeldFrames == 4) {
                slider.value++;
                plusHeldFrames = 0;
            }
            plusHeldFrames++;
        }

        if (minusPress) {
            if (minusHeldFrames == 4) {
                slider.value--;
                minusHeldFrames = 0;
            }
            minusHeldFrames++;
        }
    }

    //start plus and minus stop are for the hold function of the bet buttons.
    public void plusStart() {
        plusPress = true;
    }

    public void plusStop() {
        plusPress = false;
    }

    public void minusStart() {
        minusPress = true;
    }

    public void minusStop() {
        minusPress = false;
    }

    public void sliderMovement() {
        // Copies the slider value into its label. It updates the text only when it is called, so
        // the label follows Update's stepping only if this method is wired to the slider's change
        // event.
        sliderValue.text = slider.value.ToString();
    }

    public void deleteStartUI() {

        // A player with no coins goes straight to the game-over screen instead of starting a
        // round.
        if (currentCoins > 0) {
           currentBet = slider.value;
            battleCoins.text = currentCoins.ToString();
            battleBet.text = currentBet.ToString();

            // The bet is taken off only the saved PlayerPrefs value. pMgr and currentCoins keep
            // the amount from before the bet, and displayResults later overwrites the saved value
            // with pMgr's settled total.
            PlayerPrefs.SetInt("Player Coins", pMgr.getcurrentCoins() - (int)currentBet);

            PlayerPrefs.SetInt("Enemy Life", pMgr.getEnemyLife());
            startUI.SetActive(false);
            battleUI.SetActive(true);

            // The small avatar follows alienShown, which printText2 may have set during Start.
            if (alienShown) {
                    smallAvatar.sprite = alien;
                    
                } else {
                    smallAvatar.sprite = hira;
                }

            // Any enemy number other than 2 uses selectText. Enemy 2 uses selectText2 until the
            // alien has appeared, and alienText after that.
            if (PlayerPrefs.GetInt("Enemy Number") != 2) {
            eMgr.selectText();
            } else {
                if (!alienShown) {
                        eMgr.selectText2();
                    } else {
                        eMgr.alienText();
                }
            }
            // The round starts only after the panels, labels and enemy text are in place.
            rMgr.RoundStart ();
            
        } else {
             activategameOverUI();
        }
    }

    public void displayResults() {
        // Each side's total is rows won, plus a scoop bonus, plus hand bonuses from RoundManager
        // (player) or AIManager (enemy). A foul replaces all of this with a flat six.
        int enemyPoints = 0;
        int playerPoints = 0;
        int winsPlayer = 0;
        int winsEnemy = 0;
        int finalResult = 0;

        battleUI.SetActive(false);

		betInResult.text = currentBet.ToString();

        if (!playerIsFoul && !enemyIsFoul) {
            //Fighting between 2 strengh arrays. Normal hand.
            if (rMgr.fight(playerStrengthDown, enemyStrengthDown) != 1) {
                 winsPlayer++;
                playerPoints++;
                    p_bPoints_Down.text = "1";
                e_bPoints_Down.text = "0";
                playerDownImage.gameObject.SetActive(true);
                enemyDownImage.gameObject.SetActive(false);
            } else {
                    winsEnemy++;
                    enemyPoints++;
                    p_bPoints_Down.text = "0";
                e_bPoints_Down.text = "1";
                playerDownImage.gameObject.SetActive(false);
                enemyDownImage.gameObject.SetActive(true);
            }

            if (rMgr.fight(playerStrengthMid, enemyStrengthMid) != 1) {
                winsPlayer++;
                playerPoints++;
                p_bPoints_Mid.text = "1";
                e_bPoints_Mid.text = "0";
                playerMidImage.gameObject.SetActive(true);
                enemyMidImage.gameObject.SetActive(false);
            } else {
                    winsEnemy++;
                    enemyPoints++;
                    p_bPoints_Mid.text = "0";
                e_bPoints_Mid.text = "1";
                playerMidImage.gameObject.SetActive(false);
                enemyMidImage.gameObject.SetActive(true);
            }

            if (rMgr.fight(playerStrengthUp, enemyStrengthUp) != 1) {
                winsPlayer++;
                playerPoints++;
                p_bPoints_Up.text = "1";
                e_bPoints_Up.text = "0";
                playerUpImage.gameObject.SetActive(true);
                enemyUpImage.gameObject.SetActive(false);
            } else {
                    winsEnemy++;
                    enemyPoints++;
                    p_bPoints_Up.text = "0";
                e_bPoints_Up.text = "1";
                playerUpImage.gameObject.SetActive(false);
                enemyUpImage.gameObject.SetActive(true);
            }

            // Winning all three rows adds three more points, six in total before bonuses, and
            // scoopedYou or scoopedEnemy relabels every row as worth 2.
            if (winsPlayer == 3) {
                playerPoints+=3;
                scoopedYou();
            } else if (winsEnemy == 3) {
                 enemyPoints+=3;
                scoopedEnemy();
            }
        }

        // An enemy foul discards the row comparison and the enemy's points: the player gets six
        // and every row marker. AIManager's bonuses are added only when the enemy did not foul.
        if (enemyIsFoul) {
            playerPoints+=6;
            enemyPoints = 0;

            p_bPoints_Up.text = "1";
            p_bPoints_Mid.text = "1";
            p_bPoints_Down.text = "1";

            playerUpImage.gameObject.SetActive(true);
            playerMidImage.gameObject.SetActive(true);
            playerDownImage.gameObject.SetActive(true);

            enemyDownImage.gameObject.SetActive(false);
            enemyMidImage.gameObject.SetActive(false);
            enemyUpImage.gameObject.SetActive(false);

            scoopedYou();
        } else {
            enemyPoints+=(aiMgr.pointsUp + aiMgr.pointsMid + aiMgr.pointsDown);
        }

        // A player foul mirrors this: the enemy gets six and the player's RoundManager bonuses are
        // dropped. This block runs after the enemy-foul block, so a double foul leaves the enemy
        // at six until the block below sets both totals to zero.
        if (playerIsFoul) {
            enemyPoints+=6;
            playerPoints = 0;

            e_bPoints_Up.text = "1";
            e_bPoints_Mid.text = "1";
            e_bPoints_Down.text = "1";

            playerUpImage.gameObject.SetActive(false);
            playerMidImage.gameObject.SetActive(false);
            playerDownImage.gameObject.SetActive(false);

            scoopedEnemy();

            // The enemy's row images are shown only if the enemy's own hand is valid.
            if (!enemyIsFoul) {
                enemyDownImage.gameObject.SetActive(true);
                enemyMidImage.gameObject.SetActive(true);
                enemyUpImage.gameObject.SetActive(true);
            } else {
                enemyDownImage.gameObject.SetActive(false);
                enemyMidImage.gameObject.SetActive(false);
                enemyUpImage.gameObject.SetActive(false);
            }
        } else {
            playerPoints+=(rMgr.pointsUp + rMgr.pointsMid + rMgr.pointsDown);
        }

        // A double foul ends at zero to zero, and the scoop banners that both earlier blocks
        // turned on are hidden again.
        if (playerIsFoul && enemyIsFoul) {
            playerPoints=0;
            enemyPoints=0;

            playerScoop.SetActive(false);
            enemyScoop.SetActive(false);
        }

        playerTotalPoints.text = playerPoints.ToString();
        enemyTotalPoints.text = enemyPoints.ToString();

        // For example, with no fouls the player takes Down and Mid and the enemy takes Up. If
        // RoundManager's bonuses add to 2 and AIManager's to 0, the player has 2+2=4 and the enemy
        // has 1, so the result is 3. With a bet of 10 the player receives +30.
        finalResult = playerPoints - enemyPoints;

		// A zero result counts as not losing and is shown in green. Only a negative result calls
		// battleTypeLost. finalPoints shows the absolute value, so on a loss the minus sign comes
		// from resultsPlus.
		if (finalResult >= 0) {
            resultsPlus.color = Color.green;
            finalPoints.color = Color.green;
		} else {
            resultsPlus.color = Color.red;
            finalPoints.color = Color.red;
			resultsPlus.text = "-";
			pMgr.battleTypeLost();
		}

		// Positive payouts get an explicit plus sign. Zero and negative amounts print as they are,
		// and negatives already carry their minus.
		if	(finalResult*(int)currentBet> 0) {
            receivingCoins.text =  "+" + (finalResult*(int)currentBet).ToString();
		} else {
            receivingCoins.text = (finalResult*(int)currentBet).ToString();
		}

       
		// The same signed amount goes to the coin total and to updateEnemyLife, so coins and enemy
		// life change together every round.
		currentCoins += (finalResult*(int)currentBet);
		pMgr.updateEnemyLife(finalResult*(int)currentBet);


        finalPoints.text = Mathf.Abs(finalResult).ToString();

        pMgr.setcurrentCoins(currentCoins);

        resultsUI.SetActive(true);

        // Saved after pMgr has the settled total, which replaces the bet-deducted value written in
        // deleteStartUI.
        PlayerPrefs.SetInt("Player Coins", pMgr.getcurrentCoins());

        PlayerPrefs.SetInt("Enemy Life", pMgr.getEnemyLife());

        PlayerPrefs.SetInt("Current Text", pMgr.getCurrentText());
    }

	public void p_Foul() {
		// Hides the player's hand, tags and the lines and shows the foul marker. The flag it sets
		// is read by displayResults.
		playerMain.SetActive(false);
		playerTags.SetActive(false);
		playerFoul.SetActive(true);
			playerIsFoul = true;
		lines.SetActive (false);
	}

	public void e_Foul() {
		enemyMain.SetActive (false);
		enemyTags.SetActive(false);
		enemyFoul.SetActive(true);
			enemyIsFoul = true;
		lines.SetActive (false);
    }

    public void playerUp (string type, int points) {
        // Only the label changes here. The strengths used for scoring arrive separately through
        // the setStrength methods.
        playerUpType.text = type;
        playerUpPoints.text = points.ToString();
    }

    public void playerMid (string type, int points) {
        playerMidType.text = type;
        playerMidPoints.text = points.ToString();
    }

    public void playerDown (string type, int points) {
        playerDownType.text = type;
        playerDownPoints.text = points.ToString();
    }

    public void enemyUp (string type, int points) {
        enemyUpType.text = type;
        enemyUpPoints.text = points.ToString();
    }

    public void enemyMid (string type, int points) {
        enemyMidType.text = type;
        enemyMidPoints.text = points.ToString();
    }

    public void enemyDown (string type, int points) {
        enemyDownType.text = type;
        enemyDownPoints.text = points.ToString();
    }

    public void setEnemyStrengthUp(int[] enemy) {
        // Copies element by element into the fixed-size field, so later changes to the caller's
        // array do not affect scoring. A longer input throws IndexOutOfRangeException, and a
        // shorter one leaves the remaining slots holding values from an earlier call.
        for (int i = 0; i < enemy.Length; i++) {
            enemyStrengthUp[i] = enemy[i];
        }
    }

    public void setEnemyStrengthMid (int[] enemy) {
        for (int i = 0; i < enemy.Length; i++) {
            enemyStrengthMid[i] = enemy[i];
        }
    }

    public void setEnemyStrengthDown(int[] enemy) {
        for (int i = 0; i < enemy.Length; i++) {
            enemyStrengthDown[i] = enemy[i];
        }
    }

    public void setPlayerStrengthUp(int[] player) {
        for (int i = 0; i < player.Length; i++) {
            playerStrengthUp[i] = player[i];
        }
    }

    public void setPlayerStrengthMid (int[] player) {
        for (int i = 0; i < player.Length; i++) {
            playerStrengthMid[i] = player[i];
        }
    }

    public void setPlayerStrengthDown(int[] player) {
        for (int i = 0; i < player.Length; i++) {
            playerStrengthDown[i] = player[i];
        }
    }

    public void restartBattle() {

        resultsUI.SetActive(false);
        // There are three outcomes: coins and enemy life left means the next battle after a
        // possible ad; enemy life gone means a fresh run; no coins means game over.
        if (pMgr.getcurrentCoins() > 0) {
            if (pMgr.getEnemyLife() > 0) {
                showInterstitial();
                
            } else {
                // Beating the enemy (life at or below zero) turns off fantasy mode and resets the
                // run to 100 coins, 50000 enemy life and the first dialogue index. It then loads
                // scene 2 instead of scene 1.
                pMgr.deactivateFantasy();
                currentCoins = 100;
                pMgr.setcurrentCoins(100);
                pMgr.setEnemyLife(50000);
                pMgr.resetCurrentText();
                SceneManager.LoadScene(2);
            }
        } else {
            // Out of coins: every panel except game over is hidden and no scene is loaded.
            startUI.SetActive(false);
            battleUI.SetActive(false);
            resultsUI.SetActive(false);
            playerFoul.SetActive(false);
            enemyFoul.SetActive(false);
            fantasyUI.SetActive(false);
            gameOverUI.SetActive(true);
        }
    }

	public void startFantasy() {
		// Shows the fantasy hand and hides the button that started it, so it cannot be pressed
		// twice.
		fantasyHand.SetActive (true);
		fantasyButton.SetActive (false);
	}

	public void endFantasy() {
		// The battle labels are refilled from the values that Start loaded in fantasy mode before
		// the battle panel reappears.
		battleCoins.text = currentCoins.ToString();
		battleBet.text = currentBet.ToString();

        fantasyUI.SetActive (false);
		battleUI.SetActive (true);
		battleUI.SetActive (true);
	}

	/// <summary>
	/// Saves the current bet so that Start can reuse it the next time it runs in fantasy mode.
	/// </summary>
	public void activateFantasy() {
		resultsUI.SetActive (false);
		pMgr.setFantasy ();
		pMgr.setLastBet (currentBet);
	}

	public void deactivateFantasy() {
		pMgr.deactivateFantasy ();
	}

	public bool isfantasy() {
		return pMgr.isFantasy ();
	}

	public void enemyFantasyON() {
		pMgr.activateEnemyFantasy ();
	}

	public void enemyFantasyOFF() {
		pMgr.deactivateEnemyFantasy ();
	}

	public bool isEnemyFantasy() {
		return pMgr.isEnemyFantasy ();
	}

	public void activategameOverUI() {
        // The coin and bet labels are refreshed before the panels switch, so the game-over screen
        // shows the latest values.
        battleCoins.text = currentCoins.ToString();
        battleBet.text = currentBet.ToString();
        startUI.SetActive(false);
        battleUI.SetActive(false);
        resultsUI.SetActive(false);
        gameOverUI.SetActive(true);
    }

    public void EndGame() {
        Application.Quit();
    }

	public void BackToBattle() {
        resultsUI.SetActive(false);
		battleUI.SetActive (true);
    }

	/// <summary>
	/// SetAsLastSibling moves the panel to the end of its parent's children, which Unity's UI draws
	/// last and so on top.
	/// </summary>
	public void optionsButton() {
		optionsUI.SetActive(true);
        optionsUI.transform.SetAsLastSibling();
	}

	public void exitOptionsButton() {
		optionsUI.SetActive (false);
        optionsUI.gameObject.transform.SetAsLastSibling();
    }

	/// <summary>
	/// When returnInterstitial reports false, an ad is requested from AdManager and interstitialYes
	/// is called. Otherwise interstitialNo is called. Scene 1 loads in both cases.
	/// </summary>
	public void showInterstitial() {
		if (!pMgr.returnInterstitial ()) {
			adMgr.getInterstitial ();
			pMgr.interstitialYes ();
		} else {
			pMgr.interstitialNo ();
		}
        SceneManager.LoadScene(1);
	}

    public void selectHiraText() {
        if (pMgr.getBattlingType() == 1) {
            printText1(50);
            pMgr.battleTypeWinning();
        } else if (pMgr.getBattlingType() == 2) { 
            printText1(51);
            pMgr.battleTypeWon();
        } else if (pMgr.getEnemyLife() > 49950) {
            printText1(pMgr.getCurrentText());

            if (pMgr.getCurrentText() < 1) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 49900) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 2) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 49700) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 3) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 49500) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 4) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 49100) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 5) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 48500) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 6) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 47500) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 7) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 46000) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 8) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 44000) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 9) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 39500) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 10) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 33000) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 11) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 22000) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 12) {
                pMgr.setCurrentText();
            } 
        } else if (pMgr.getEnemyLife() > 0) {
            printText1(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 13) {
                pMgr.setCurrentText();
            } 
        }
    }

    public void selectHiraText2() {
        // Uses the same bands and caps as selectHiraText but with the second dialogue set, and
        // without the battling-type override.
        if (pMgr.getEnemyLife() > 49950) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 1) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 49900) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 2) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 49700) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 3) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 49500) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 4) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 49100) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 5) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 48500) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 6) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 47500) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 7) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 46000) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 8) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 44000) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 9) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 39500) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 10) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 33000) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 11) {
                pMgr.setCurrentText();
            }
        } else if (pMgr.getEnemyLife() > 22000) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 12) {
                pMgr.setCurrentText();
            } 
        } else if (pMgr.getEnemyLife() > 0) {
            printText2(pMgr.getCurrentText());
            if (pMgr.getCurrentText() < 13) {
                pMgr.setCurrentText();
            } 
            // In the lowest band the small avatar is set back to the hira sprite after the text is
            // printed.
            smallAvatar.sprite = hira;
		}
    }

    public void printText1(int cText) {
        // Indices 0 to 12 follow the life bands, and 50 and 51 are used for battling types 1 and
        // 2. Any other index leaves the bubble unchanged.
        switch (cText) {
		case 0:
            hiraBubble.text = "I'm sorry, but I'm afraid   I have to stop you.";
			break;
		case 1:
			hiraBubble.text = "Stop it now… or the manager will get really angry.";
			break;
		case 2:
			hiraBubble.text = "Me? I bet everything and lost, so guard this place now.";
			break;
		case 3:
			hiraBubble.text = "Hey! Why are you making me talk? Are you cheating?";
			break;
		case 4:
			hiraBubble.text = "Stop! I was going to buy a horse with all this money!";
			break;
		case 5:
			hiraBubble.text = "What? I am going to use the horse to escape this place!";
			break;
		case 6:
			hiraBubble.text = "Well, at least I plan to, only if you stop getting in my way.";
			break;
		case 7:
			hiraBubble.text = "What's wrong? It'll be really cool if I escape on a horse!";
			break;
		case 8:
			hiraBubble.text = "Okay, forget about the horse, I'll buy you something nice.";
			break;
		case 9:
			hiraBubble.text = "Why aren't you stopping? I promised you something nice!";
			break;
		case 10:
			hiraBubble.text = "Wait, this is bad, I think I might lose soon. ";
			break;
		case 11:
			hiraBubble.text = "Stop, no! My money! My dreams! My horse!";
			break;
		case 12:
			hiraBubble.text = "Am I going to die here? Everything is turning black…";
			break;
		case 50:
			hiraBubble.text = "Ha! Take that!";
			break;
		case 51:
			hiraBubble.text = "Hey, that's not fair! I was winning!";
			break;
        }
    }

    public void printText2 (int cText) {
        switch (cText) {
        case 0:
            hiraBubble.text = "Welcome. It seems you beat my brother.";
            break;
        case 1:
            hiraBubble.text = "I even bought him a horse as his present but... you KILLED him.";
            break;
        case 2:
            hiraBubble.text = "Hmmm, it seems you are strong. I see how you defeated him.";
            break;
        case 3:
            hiraBubble.text = "But time for games is up. I will make you taste defeat.";
            break;
        case 4:
            hiraBubble.text = "It is time to unleash my secret move...";
            break;
        case 5:
            hiraBubble.text = "Look! It's a UFO! Over there!";
            break;
        case 6:
            hiraBubble.text = "Wait, you didn't look? Don't blame me if you get abducted.";
            break;
        case 7:
            hiraBubble.text = "Stop it, no, I am the one getting abducted!";
            break;
        case 8:
            // Case 8 hides the large avatar. Case 9 makes it visible again with the alien sprite
            // and marks alienShown.
            enemyAvatar.SetActive (false);
			hiraBubble.text = "Help meeeeeee!";
			break;
        case 9:
			enemyAvatar.gameObject.SetActive(true);
			enemyAvatar.GetComponent<Image>().sprite = alien;
			smallAvatar.sprite = alien;
			alienShown = true;
			hiraBubble.text = "-#*!'&#,#$.$|$/};% (we have come to play poker)";
			break;
        case 10:
			enemyAvatar.GetComponent<Image>().sprite = alien;
			smallAvatar.sprite = alien;
			alienShown = true;
			hiraBubble.text = "-#*!'&#,#$.$|$/};% (we also want a horse)";
            break;
        case 11:
			enemyAvatar.GetComponent<Image>().sprite = alien;
			smallAvatar.sprite = alien;
			alienShown = true;
			hiraBubble.text = "-#!'&#,#$.$|$/};% (don't kill us, we have the cure for cancer)";
			break;
        case 12:
			// The alien sprite is set and then replaced by hira on the large avatar, and
			// alienShown is cleared. The small avatar keeps the alien sprite.
			enemyAvatar.GetComponent<Image>().sprite = alien;
			smallAvatar.sprite = alien;
			alienShown = true;
			hiraBubble.text = "-#*!'&#,#$.$|$/};% (are we.. losing to an earthling?...)";
            enemyAvatar.GetComponent<Image>().sprite = hira;
            alienShown = false;
            break;
		}
    }

	public void hideResults() {
		// Returns to the battle panel with the returning button drawn above its siblings, then
		// calls setHandAmountTop on RoundManager.
		resultsUI.SetActive (false);
		battleUI.SetActive (true);

		returningButton.SetActive (true);
		returningButton.transform.SetAsLastSibling ();
		rMgr.setHandAmountTop ();
	}

	public void showResults() {
		battleUI.SetActive (false);
		resultsUI.SetActive (true);
	}

	void scoopedYou() {
		// Tints all three player row images with an opaque gold colour and labels each row 2. On
		// an enemy foul this overwrites the 1 labels that displayResults set just before.
		playerScoop.SetActive (true);

		playerUpImage.color = new Color32 (255, 227, 0, 255);
		playerMidImage.color = new Color32 (255, 227, 0, 255);
		playerDownImage.color = new Color32 (255, 227, 0, 255);

		p_bPoints_Up.text = "2";
		p_bPoints_Mid.text = "2";
		p_bPoints_Down.text = "2";
	}

	void scoopedEnemy() {
		// Mirror of scoopedYou for the enemy's rows, also called when the player fouls.
		enemyScoop.SetActive (true);

		enemyUpImage.color = new Color32 (255, 227, 0, 255);
		enemyMidImage.color = new Color32 (255, 227, 0, 255);
		enemyDownImage.color = new Color32 (255, 227, 0, 255);

		e_bPoints_Up.text = "2";
		e_bPoints_Mid.text = "2";
		e_bPoints_Down.text = "2";
	}

	public void increaseCoins(int newCoins) {
		// Starts a fresh run of 100 coins, 50000 enemy life and the first dialogue index, whatever
		// value is passed in. It calls interstitialYes before loading scene 1.
		pMgr.interstitialYes ();
		pMgr.setcurrentCoins (100);
		pMgr.setEnemyLife (50000);
		pMgr.resetCurrentText ();
        SceneManager.LoadScene(1);
    }

	public GameObject getHandPosition(int i) {
		// The index must be within handPositions; otherwise the List indexer throws
		// ArgumentOutOfRangeException.
		return handPositions[i];
	}
}
