/*
 * Counts items in three fixed-size panels and a hand: enter methods claim a slot if one is free,
 * exit methods release one, and available methods report free room using the same test as enter.
 * Start sets the panels to zero and the hand to five, so the hand begins full at its default
 * capacity.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {
	private const int _PANEL_UP_SIZE = 3;
	private const int _PANEL_MIDDLE_SIZE = 5;
	private const int _PANEL_DOWN_SIZE = 5;
	private int panelUpMembers;
	private int panelMiddleMembers;
	private int panelDownMembers;
	private int handMembers;

	/// <summary>
	/// Public so it can be set in the inspector; enterHand and availableHand compare against it.
	/// </summary>
	public int _PANEL_HAND_SIZE = 5;

	// Use this for initialization
	void Start () {
		panelUpMembers = 0;
		panelMiddleMembers = 0;
		panelDownMembers = 0;
		handMembers = 5;
	}

	// Update is called once per frame
	void Update () {
	}

	public bool enterUp () {
		// With two in the upper panel, 2 < 3 so the count becomes 3; the next call returns false.
		if (panelUpMembers < _PANEL_UP_SIZE) {
			panelUpMembers++;
			return true;
		}

		return false;
	}

	public bool enterMiddle () {
		if (panelMiddleMembers < _PANEL_MIDDLE_SIZE) {
			panelMiddleMembers++;
			return true;
		}
		
		return false;
	}


	public bool enterDown () {
		if (panelDownMembers < _PANEL_DOWN_SIZE) {
			panelDownMembers++;
			return true;
		}
		
		return false;
	}

	public bool enterHand () {
		if (handMembers < _PANEL_HAND_SIZE) {
			handMembers++;
			return true;
		}
		
		return false;
	}


	public void exitUp () {
		panelUpMembers--;
	}

	public void exitMiddle () {
		panelMiddleMembers--;
	}

	public void exitDown () {
		panelDownMembers--;
	}

	public void exitHand() {
		handMembers--;
	}
	

	public bool availableUp () {
		if (panelUpMembers < _PANEL_UP_SIZE) {
			return true;
		}
		return false;
	}

	
	public bool availableMiddle () {
		if (panelMiddleMembers < _PANEL_MIDDLE_SIZE) {
			return true;
		}
		return false;
	}

	
	public bool availableDown () {
		if (panelDownMembers < _PANEL_DOWN_SIZE) {
			return true;
		}
		return false;
	}
	
	public bool availableHand () {
		if (handMembers < _PANEL_HAND_SIZE) {
			return true;
		}
		return false;
	}

	public List<int> getStrength(int[] numbers) {
		return null;
	}

	public int getPanelUpMembers () {
		return panelUpMembers;
	}

	public int getPanelMidMembers () {
		return panelMiddleMembers;
	}

	public int getPanelDownMembers () {
		return panelDownMembers;
	}

	public int getHandDownMembers () {
		return handMembers;
	}

	public void make3HandMembers () {
		// Sets the count directly, so with capacity 5 two more enterHand calls succeed.
		handMembers = 3;
	}
}
