using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class TitleManager : MonoBehaviour {
	public GameObject loadingBubble;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void ReadyButtonPressed () {
		// Shown first; LoadScene(1) then loads the scene at build index 1.
		loadingBubble.SetActive (true);
		SceneManager.LoadScene (1);
	}
}
