/*
 * Resets the saved coins, enemy life and text index, switches the stored enemy number between 1
 * and 2, and reloads scene 0; a second button opens the app's store page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameEndManager : MonoBehaviour {
	public GameObject endButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void endButtonPressed () {
		PlayerPrefs.SetInt ("Player Coins", 100);
		PlayerPrefs.SetInt ("Enemy Life", 50000);
		PlayerPrefs.SetInt ("Current Text", 0);

		// A missing key counts as 1, so a stored 0, 1 or no value becomes 2, and anything else
		// becomes 1.
		if ((PlayerPrefs.GetInt ("Enemy Number", 1) == 1) || (PlayerPrefs.GetInt ("Enemy Number") == 0)) {
			PlayerPrefs.SetInt("Enemy Number", 2);
		} else {
			PlayerPrefs.SetInt("Enemy Number", 1);
		}

		SceneManager.LoadScene (0);
	}

	public void rateButtonPressed () {
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
	}

}
