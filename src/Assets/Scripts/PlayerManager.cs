/*
 * Keeps player and match state across scene loads through a static Instance kept alive with
 * DontDestroyOnLoad. Awake loads coins and enemy life from PlayerPrefs. The remaining state is
 * flags and counters read and written through get/set pairs: fantasy flags, last bet,
 * displayed-text index, interstitial flag and battle type. Nothing here writes back to
 * PlayerPrefs. Start only checks FirstPlay and asks OptionsManager to show the first-run tutorial.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerManager : MonoBehaviour {

    public static PlayerManager Instance;
    public int currentCoins;
    public bool PC = true;
    protected bool awaken;
    public OptionsManager opMgr; 
    public bool fantasy;

    protected float lastBet;

    public bool enemyFantasy;
    protected int enemylife;

    protected int displayedText;

    protected bool interstitialShown;

    protected int battlingType;

    // Use this for initialization
    void Awake () {
        Debug.Log("PLAYER STARTED");
        // Only the first instance loads saved values, and any later copy destroys itself. A stored
        // 0 or a missing key falls back to the defaults of 100 coins and 50000 enemy life, so a
        // saved 0 is treated as no save.
        if (Instance == null)
        {

            if(PlayerPrefs.GetInt("Player Coins") != 0)
            {
                setcurrentCoins(PlayerPrefs.GetInt("Player Coins"));
            }
            else
            {
                setcurrentCoins(100);
            }

            if(PlayerPrefs.GetInt("Enemy Life") != 0)
            {
                setEnemyLife(PlayerPrefs.GetInt("Enemy Life"));
            }
            else
            {
                setEnemyLife(50000);
            }

            DontDestroyOnLoad(this);
            Instance = this;
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
        // Runs for every instance, including a duplicate that is being destroyed.
        displayedText = PlayerPrefs.GetInt("Current Text");

    }

    void Start()
    {
        // FirstPlay stays 0 until the last tutorial step in OptionsManager sets it to 1. This
        // relies on opMgr being assigned.
        if (PlayerPrefs.GetInt("FirstPlay")==0)
        {
            opMgr.DisplayFirstTutorial();
        }

    }

    // Update is called once per frame
    void Update () {
		
	}


    public void setcurrentCoins(int newCoin)
    {
        currentCoins = newCoin;
    }

    /// <summary>
    /// Subtracts rather than sets: 50000 with newLife 1200 gives 48800. Nothing stops the result
    /// from going below zero.
    /// </summary>
    public void updateEnemyLife(int newLife)
    {
        enemylife = enemylife - newLife;
    }

    public void setEnemyLife(int life)
    {
        enemylife = life;
    }

    public int getEnemyLife()
    {
        return enemylife;
    }

    public int getcurrentCoins()
    {
        return currentCoins;
    }

    public void setFantasy()
    {
        fantasy = true;
    }

    public void deactivateFantasy()
    {
        fantasy = false;
    }

    public bool isFantasy()
    {
        return fantasy;
    }

    public void setLastBet(float bet)
    {
        lastBet = bet;
    }

    public float getLastBet()
    {
        return lastBet;
    }

    public void activateEnemyFantasy()
    {
        enemyFantasy = true;
    }

    public void deactivateEnemyFantasy()
    {
        enemyFantasy = false;
    }

    public bool isEnemyFantasy()
    {
        return enemyFantasy;
    }

    public int getCurrentText()
    {
        return displayedText;
    }

    /// <summary>
    /// Moves the text index forward by one. Only its starting value comes from "Current Text".
    /// </summary>
    public void setCurrentText()
    {
        displayedText++;
    }

    public void resetCurrentText()
    {
        displayedText = 0;
    }

    public void interstitialYes()
    {
        interstitialShown = true;
    }

    public void interstitialNo()
    {
        interstitialShown = false;
    }

    public bool returnInterstitial()
    {
        return interstitialShown;
    }

    /// <summary>
    /// Battle type codes: 1 is lost, 2 is winning, and 0 is won, which is also the value before any
    /// call.
    /// </summary>
    public void battleTypeLost()
    {
        battlingType = 1;
    }

    public void battleTypeWinning()
    {
        battlingType = 2;
    }

    public void battleTypeWon()
    {
        battlingType = 0;
    }

    public int getBattlingType()
    {
        return battlingType;
    }
}
