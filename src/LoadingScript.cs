using UnityEngine;

public class LoadingScript : MonoBehaviour {
	
	/// <summary>
	/// Scene 61, between the menu and the levels: it loads the level that SelectLevelN or
	/// MainMenuButton stored in MainMenuScript.leveltoLoad (0 is the main menu).
	/// </summary>
	void Start () 
	{
		// Pause and end panels leave timeScale at 0, so a fresh load must reset it.
		Time.timeScale = 1;
		Application.LoadLevel (MainMenuScript.leveltoLoad);
	}
}
