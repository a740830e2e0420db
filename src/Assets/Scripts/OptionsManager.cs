/*
 * Drives the options menu by swapping which panels are active: each public method is a UI callback
 * that hides one GameObject and shows another. The tutorial is a five-screen sequence that
 * NextTutorial steps through using the private nextCounter, which goes back to 0 after the last
 * screen. DisplayFirstTutorial is used on first launch. It hides the closing X and the start UI
 * before the first step. The final step then records the "FirstPlay" preference and hands control
 * back to UIManager. Slider changes are mirrored into a label and an AudioSource volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsManager : MonoBehaviour {
    //Panels
    public GameObject optionsPanel;
    public GameObject optionsUI;
    public GameObject audioPanel;
    public GameObject bonusPanel;
    public GameObject handsPanel;

    public UIManager uiMgr;

    public Slider audioSlider;
    public Text audioText;

    public GameObject closingX;
    public AudioSource audioL;

    [Header("Tutorial Panels")]
    //Tutorial Panels
    public GameObject tutorialPanel1;
    public GameObject tutorialPanel2;
    public GameObject tutorialPanel3;
    public GameObject tutorialPanel4;
    public GameObject tutorialPanel5;

    [Header("Bonus Panels")]
    //Bonus Panels
    public GameObject bonusPanelUp;
    public GameObject bonusPanelMid;
    public GameObject bonusPanelDown;

    [Header("Hands Panels")]
    //Hands Panels
    public GameObject handsPanel1;
    public GameObject handsPanel2;

    /// <summary>
    /// Index of the next tutorial step. It is 0 while the options panel is showing and N while
    /// tutorialPanelN is showing. It starts at 0 as the field default.
    /// </summary>
    private int nextCounter;

    void Awake() {
    }

    void Start() {

    }

	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Each call advances exactly one step. Case 0 swaps the options panel for tutorial 1, cases 1
    /// to 4 move to the next tutorial panel, and case 5 closes tutorial 5 and resets the counter so
    /// the following call starts over. A value outside 0 to 5 matches no case and changes nothing.
    /// </summary>
    public void NextTutorial()
    {

            switch (nextCounter)
            {
                case 0: //1ra pantalla a enseñar
                    optionsPanel.SetActive(false);
                    tutorialPanel1.SetActive(true);
                    nextCounter++;
                    break;
                case 1:
                    tutorialPanel1.SetActive(false);
                    tutorialPanel2.SetActive(true);
                    nextCounter++;
                    break;
                case 2:
                    tutorialPanel2.SetActive(false);
                    tutorialPanel3.SetActive(true);
                    nextCounter++;
                    break;
                case 3:
                    tutorialPanel3.SetActive(false);
                    tutorialPanel4.SetActive(true);
                    nextCounter++;
                    break;
                case 4:
                    tutorialPanel4.SetActive(false);
                    tutorialPanel5.SetActive(true);
                    nextCounter++;
                    break;
                case 5:
                    // PlayerPrefs.GetInt reads a missing key as 0, so any non-zero value means the
                    // first run has already finished and the tutorial just returns to the options
                    // panel.
                    if (PlayerPrefs.GetInt("FirstPlay") != 0)
                    {
                        tutorialPanel5.SetActive(false);
                        optionsPanel.SetActive(true);
                        nextCounter = 0;
                    }
                    else
                    {
                        // First-run finish: storing FirstPlay as 1 stops PlayerManager.Start from
                        // showing the tutorial again. The start UI and the closingX, both hidden
                        // by DisplayFirstTutorial, are turned back on here.
                        PlayerPrefs.SetInt("FirstPlay", 1);
                        uiMgr.startUI.SetActive(true);
                        tutorialPanel5.SetActive(false);
                        optionsPanel.SetActive(true);
                        uiMgr.exitOptionsButton();
                        closingX.SetActive(true);
                        nextCounter = 0;
                    }
                    break;
            }
        }
    

    public void AudioOptions()
    {
        optionsPanel.SetActive(false);
        audioPanel.SetActive(true);
    }

    public void returnFromAudio()
    {
        audioPanel.SetActive(false);
        optionsPanel.SetActive(true);
    }

    public void BonusOptions()
    {
        optionsPanel.SetActive(false);
        bonusPanel.SetActive(true);
    }

    public void returnFromBonus()
    {
        bonusPanel.SetActive(false);
        optionsPanel.SetActive(true);
    }

    /// <summary>
    /// The three bonus buttons behave like tabs: each one shows its own panel and hides the other
    /// two.
    /// </summary>
    public void buttonBonusUp()
    {
        bonusPanelUp.SetActive(true);
        bonusPanelMid.SetActive(false);
        bonusPanelDown.SetActive(false);
    }

    public void buttonBonusMid()
    {
        bonusPanelUp.SetActive(false);
        bonusPanelMid.SetActive(true);
        bonusPanelDown.SetActive(false);
    }

    public void buttonBonusDown()
    {
        bonusPanelUp.SetActive(false);
        bonusPanelMid.SetActive(false);
        bonusPanelDown.SetActive(true);
    }

    /// <summary>
    /// Shows the options UI and then calls NextTutorial, which takes the case 0 step only if
    /// nextCounter is still 0. The closingX stays hidden until the final step of NextTutorial
    /// re-enables it.
    /// </summary>
    public void DisplayFirstTutorial()
    {
        closingX.SetActive(false);
        optionsPanel.SetActive(true);
        optionsUI.SetActive(true);
        uiMgr.startUI.SetActive(false);
        NextTutorial();
    }

    public void handsButton()
    {
        optionsPanel.SetActive(false);
        handsPanel.SetActive(true);
    }

    /// <summary>
    /// buttonHands2 and buttonHands1 set the same states as nextPokerHands and previousPokerHands.
    /// </summary>
    public void buttonHands2()
    {
        handsPanel2.SetActive(true);
        handsPanel1.SetActive(false);
    }

    public void buttonHands1()
    {
        handsPanel2.SetActive(false);
        handsPanel1.SetActive(true);
    }

    public void returnFromHands()
    {
        handsPanel.SetActive(false);
        optionsPanel.SetActive(true);
    }

    public void nextPokerHands()
    {
        handsPanel1.SetActive(false);
        handsPanel2.SetActive(true);
    }

    public void previousPokerHands()
    {
        handsPanel1.SetActive(true);
        handsPanel2.SetActive(false);
    }

    /// <summary>
    /// The raw slider value goes to the label, and the value divided by 100 goes to the volume. For
    /// example, 75 shows "75" and sets the volume to 0.75.
    /// </summary>
    public void audioSliderMovement()
    {
        audioText.text = audioSlider.value.ToString();
        audioL.volume = audioSlider.value / 100;
    }

    public void openMoreGames()
    {
        // Hands a fixed store address to the platform to open outside the game.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio+Games");
    }
}
