/*
 * Runs one gameplay scene from start to end. Start resets the static gameOver and gameComplete
 * flags, the time scale and the panels, and enables the gun stored under SelectedGun. Each frame,
 * Update counts GameTimer down. Once gameOver or gameComplete is set, by the timer here or for
 * example by Damage when the last bottle is destroyed, Update waits two seconds, freezes time,
 * fades in the end panel and shows its ads once. The public button methods pause, resume, reload
 * or leave the scene, and ViewAd with ShowAD grant the Clip reward after a rewarded ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using StartApp;

public class GeneralGame : MonoBehaviour {
	
	bool rewarded = false;
	bool heyzaponce = false;
	/// <summary>
	/// Makes the game-over interstitial fire only once. The branch that shows it runs every frame
	/// after the fail delay ends, so without this flag an ad would be requested on each frame.
	/// </summary>
	bool adBool = false;
	/// <summary>
	/// Does the same one-shot job for the interstitial on the level-completed screen.
	/// </summary>
	bool adBool2 = false;
	/// <summary>
	/// Both end screens share this flag, so the large panel banner is created at most once per
	/// scene load.
	/// </summary>
	bool Native = false;
	/// <summary>
	/// This flag is static so other scripts can request the ammo ad panel. Update acts on it after
	/// a one-second delay and then clears it.
	/// </summary>
	public static bool RewardedVideo = false;
	/// <summary>
	/// Holds the delay in seconds before the ammo panel appears, and is reset to 1 after each use.
	/// </summary>
	float Timer;

	public GameObject Gun1;
	public GameObject Gun2;
	public GameObject Gun3;
	public GameObject Clip;

	public UIPanel AdPanel;
	public UIPanel controlsPanel;
	public UIPanel gameOverPanel;
	public UIPanel levelCompletedPanel;
	public UIPanel quitGamePanel;
	public UIPanel pauseGamePanel;
	
	/// <summary>
	/// These flags are static, so they keep their values across scene loads; Start clears both, or
	/// a restarted level would end at once.
	/// </summary>
	public static bool gameOver; 
	public static bool gameComplete;

	public UILabel FailLabel;
	
	/// <summary>
	/// Seconds of game time counted down after completion, before time is frozen and the completed
	/// panel fades in.
	/// </summary>
	float levelCompleteTimer = 2.0f;
	/// <summary>
	/// The same delay for the failure path; it is public, so each scene can set its own value.
	/// </summary>
	public float levelFailTimer = 2.0f;
	
	/// <summary>
	/// Remaining level time in seconds, set per scene. It keeps falling below zero after time runs
	/// out, which is why the display parts are forced to zero at that point.
	/// </summary>
	public float GameTimer;
	/// <summary>
	/// Display parts derived from GameTimer each frame. They stop updating once gameComplete is
	/// set, so the completed screen shows the time that was left at that moment.
	/// </summary>
	public float Minutes, Seconds;
	
	public UILabel GameTimerText;
	public UILabel RemainingTimeText;
	public UILabel ScoreText;

	
	void Start () 
	{
		
		// The banners tagged Loading1 and Loading2 are removed first, so only this scene's
		// gameplay banner remains.
		admob.Admob.Instance().removeNativeBanner("Loading1");
		admob.Admob.Instance().removeNativeBanner("Loading2");
		Timer = 1;
		// Time.timeScale is global and persists across scene loads, so without this a level
		// reached from a frozen pause or end screen would start paused.
		Time.timeScale = 1; 
		gameOver = false;
		gameComplete = false;
		heyzaponce = false;
		Native = false;
		adBool = false;
		adBool2 = false;
		// The reward clip stays hidden until a rewarded ad finishes.
		Clip.SetActive (false);
		RewardedVideo = false;
		
		// Throughout this class, playing a panel's TweenAlpha forward shows the panel and playing
		// it in reverse hides it; only the controls start visible.
		AdPanel.GetComponent<TweenAlpha> ().PlayReverse();
		controlsPanel.GetComponent<TweenAlpha> ().PlayForward ();
		gameOverPanel.GetComponent<TweenAlpha> ().PlayReverse ();
		levelCompletedPanel.GetComponent<TweenAlpha> ().PlayReverse ();
		quitGamePanel.GetComponent<TweenAlpha> ().PlayReverse ();
		pauseGamePanel.GetComponent<TweenAlpha> ().PlayReverse ();
		
	// PlayerPrefs.GetInt returns 0 for a missing key, so ads keep showing until ADSUNLOCK is
	// stored as exactly 1.
	if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
	{
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize (280, 100), admob.AdPosition.TOP_CENTER, 0, "ca-app-pub-0000000000000000/0000000000", "GamePlay");
	}
	
		// A missing SelectedGun key reads as 0 and picks Gun1. Any value other than 0, 1 or 2
		// changes no gun and leaves the active states set in the scene.
		if (PlayerPrefs.GetInt ("SelectedGun") == 0)
		{
			Gun1.SetActive(true);
			Gun2.SetActive(false);
			Gun3.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("SelectedGun") == 1)
		{
			Gun1.SetActive(false);
			Gun2.SetActive(true);
			Gun3.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("SelectedGun") == 2)
		{
			Gun1.SetActive(false);
			Gun2.SetActive(false);
			Gun3.SetActive(true);
			
		}
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Escape freezes the game under the quit dialog and swaps the small top banner for the
		// larger panel banner; QuitGameNo undoes this.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			admob.Admob.Instance().removeNativeBanner("GamePlay");
			quitGamePanel.GetComponent<TweenAlpha> ().PlayForward ();
			controlsPanel.GetComponent<TweenAlpha> ().PlayReverse ();
			Time.timeScale = 0;
			if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
			{
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize (280, 350), admob.AdPosition.MIDDLE_LEFT, 0, "ca-app-pub-0000000000000000/1111111111", "GamePlayPanel");
			}
		}
		
		// Timer uses scaled deltaTime, so the one-second wait only passes while the game is
		// running. Clearing the flag stops the panel from being opened again on every frame.
		if(RewardedVideo == true)
		{
			if(Timer >0)
				Timer -= Time.deltaTime;
			
			if (Timer <= 0)
			{
				Time.timeScale = 0;
				AdPanel.GetComponent<TweenAlpha> ().PlayForward ();	
				RewardedVideo = false;
				Timer = 1;
			}
			
		}
		
			// Example: a GameTimer of 125.4 gives Minutes = Floor(2.09) = 2 and Seconds = 5.4,
			// which is shown as "Timer 2 : 5".
			if(gameComplete == false)
		{
			GameTimer -= Time.deltaTime;
			Minutes = Mathf.Floor(GameTimer/60);
			Seconds = GameTimer % 60;

				
			// The {1:0} format rounds, so a value such as 59.7 would print as 60; clamping to 59
			// keeps the label below a full minute.
			if(Seconds>59)
				Seconds=59;
			// After time is up, this runs every frame with a negative GameTimer, so the parts are
			// zeroed each time to hold the label at 0 : 0. gameOver is only ever set here, never
			// cleared.
			if(GameTimer <= 0f)

			{
				FailLabel.text = "Time's Over";
				gameOver = true;
				Minutes = 0;
				Seconds = 0;
			}
			
			GameTimerText.text = string.Format("Timer {0:0} : {1:0}",Minutes,Seconds);
			
		}
			
			
			// After levelFailTimer reaches zero, this block repeats every frame while time is
			// frozen, so each ad call below is guarded by a one-shot flag.
			if(gameOver == true)
		{
			if (levelFailTimer > 0)
				levelFailTimer -= Time.deltaTime;

			if (levelFailTimer <= 0) 
			{
				Time.timeScale = 0;
				gameOverPanel.GetComponent<TweenAlpha> ().PlayForward ();
// The top gameplay banner is removed before the larger panel banner takes its place.
admob.Admob.Instance().removeNativeBanner("GamePlay");
				if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
				{
				if(adBool == false)
				{
// Providers are tried in order: admob if an interstitial is loaded, then Heyzap, then Unity Ads,
// and StartApp last with no readiness check. Every path sets adBool, so exactly one attempt is
// made even if no ad appears.
if(admob.Admob.Instance().isInterstitialReady())
						{
						    admob.Admob.Instance().showInterstitial();
						    // Loading right after showing queues the next interstitial for later
						    // screens.
						    admob.Admob.Instance().loadInterstitial();
						    adBool = true;
					     }
						else if (Heyzap.HZInterstitialAd.IsAvailable ()) 
				        {
							Heyzap.HZInterstitialAd.Show(); 
			                Heyzap.HZInterstitialAd.Fetch();
						   adBool = true;
						}
						else if (Advertisement.IsReady ()) 
						{
						    Advertisement.Show (); 
							adBool = true;
						}
						else
						{
				            StartAppWrapper.showAd();
							StartAppWrapper.loadAd();
							adBool = true;
						}
				}
				}
				controlsPanel.GetComponent<TweenAlpha> ().PlayReverse ();
				if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
				{
				// Native is shared with the completed branch, so only one of the two end screens
				// creates the panel banner.
				if(Native == false)
				{
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize (280, 350), admob.AdPosition.MIDDLE_LEFT, 0, "ca-app-pub-0000000000000000/1111111111", "GamePlayPanel");
				  Native = true;
					}
				}
			}
		}
		
		
		// This mirrors the failure path, but its interstitial fallback order is admob, then Unity
		// Ads, then AppLovin with no readiness check.
		if(gameComplete == true)
		{
			if (levelCompleteTimer > 0)
				levelCompleteTimer -= Time.deltaTime;
			
			if (levelCompleteTimer <= 0)
			{
				Time.timeScale = 0;
				levelCompletedPanel.GetComponent<TweenAlpha> ().PlayForward ();
admob.Admob.Instance().removeNativeBanner("GamePlay");
				if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
				{
				if(adBool2 == false)
				{
						if(admob.Admob.Instance().isInterstitialReady())
						{
						    admob.Admob.Instance().showInterstitial();
						    admob.Admob.Instance().loadInterstitial();
						    adBool2 = true;
					     }
						else if (Advertisement.IsReady ()) 
						{
						    Advertisement.Show (); 
							adBool2 = true;
						}
						else
						{
							AppLovin.ShowInterstitial();
								adBool2 = true;
						}
				}
				
				
				// Here the panel banner check sits inside the ADSUNLOCK block, together with the
				// interstitial.
				if(Native == false)
				{
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize (280, 350), admob.AdPosition.MIDDLE_LEFT, 0, "ca-app-pub-0000000000000000/1111111111", "GamePlayPanel");
				  Native = true;
					}
				}
				
				// A scene named N stores 1 under the key "Level" followed by N + 1; for example,
				// scene "12" sets Level13. Scene names outside 1 to 59 store nothing, and the
				// write repeats every frame while this screen is up.
				if (Application.loadedLevelName == "1")
				{
					PlayerPrefs.SetInt ("Level2", 1);
				}
				if (Application.loadedLevelName == "2")
				{
					PlayerPrefs.SetInt ("Level3", 1);
				}
				if (Application.loadedLevelName == "3")
				{
					PlayerPrefs.SetInt ("Level4", 1);
				}
				if (Application.loadedLevelName == "4")
				{
					PlayerPrefs.SetInt ("Level5", 1);
				}
				if (Application.loadedLevelName == "5")
				{
					PlayerPrefs.SetInt ("Level6", 1);
				}
				if (Application.loadedLevelName == "6")
				{
					PlayerPrefs.SetInt ("Level7", 1);
				}
				if (Application.loadedLevelName == "7")
				{
					PlayerPrefs.SetInt ("Level8", 1);
				}
				if (Application.loadedLevelName == "8")
				{
					PlayerPrefs.SetInt ("Level9", 1);
				}
				if (Application.loadedLevelName == "9")
				{
					PlayerPrefs.SetInt ("Level10", 1);
				}
				if (Application.loadedLevelName == "10")
				{
					PlayerPrefs.SetInt ("Level11", 1);
				}
				if (Application.loadedLevelName == "11")
				{
					PlayerPrefs.SetInt ("Level12", 1);
				}
				if (Application.loadedLevelName == "12")
				{
					PlayerPrefs.SetInt ("Level13", 1);
				}
				if (Application.loadedLevelName == "13")
				{
					PlayerPrefs.SetInt ("Level14", 1);
				}
				if (Application.loadedLevelName == "14")
				{
					PlayerPrefs.SetInt ("Level15", 1);
				}
				if (Application.loadedLevelName == "15")
				{
					PlayerPrefs.SetInt ("Level16", 1);
				}
				if (Application.loadedLevelName == "16")
				{
					PlayerPrefs.SetInt ("Level17", 1);
				}
				if (Application.loadedLevelName == "17")
				{
					PlayerPrefs.SetInt ("Level18", 1);
				}
				if (Application.loadedLevelName == "18")
				{
					PlayerPrefs.SetInt ("Level19", 1);
				}
				if (Application.loadedLevelName == "19")
				{
					PlayerPrefs.SetInt ("Level20", 1);
				}
				if (Application.loadedLevelName == "20")
				{
					PlayerPrefs.SetInt ("Level21", 1);
				}
				if (Application.loadedLevelName == "21")
				{
					PlayerPrefs.SetInt ("Level22", 1);
				}
				if (Application.loadedLevelName == "22")
				{
					PlayerPrefs.SetInt ("Level23", 1);
				}
				if (Application.loadedLevelName == "23")
				{
					PlayerPrefs.SetInt ("Level24", 1);
				}
				if (Application.loadedLevelName == "24")
				{
					PlayerPrefs.SetInt ("Level25", 1);
				}
				if (Application.loadedLevelName == "25")
				{
					PlayerPrefs.SetInt ("Level26", 1);
				}
				if (Application.loadedLevelName == "26")
				{
					PlayerPrefs.SetInt ("Level27", 1);
				}
				if (Application.loadedLevelName == "27")
				{
					PlayerPrefs.SetInt ("Level28", 1);
				}
				if (Application.loadedLevelName == "28")
				{
					PlayerPrefs.SetInt ("Level29", 1);
				}
				if (Application.loadedLevelName == "29")
				{
					PlayerPrefs.SetInt ("Level30", 1);
				}
				if (Application.loadedLevelName == "30")
				{
					PlayerPrefs.SetInt ("Level31", 1);
				}
				if (Application.loadedLevelName == "31")
				{
					PlayerPrefs.SetInt ("Level32", 1);
				}
				if (Application.loadedLevelName == "32")
				{
					PlayerPrefs.SetInt ("Level33", 1);
				}
				if (Application.loadedLevelName == "33")
				{
					PlayerPrefs.SetInt ("Level34", 1);
				}
				if (Application.loadedLevelName == "34")
				{
					PlayerPrefs.SetInt ("Level35", 1);
				}
				if (Application.loadedLevelName == "35")
				{
					PlayerPrefs.SetInt ("Level36", 1);
				}
				if (Application.loadedLevelName == "36")
				{
					PlayerPrefs.SetInt ("Level37", 1);
				}
				if (Application.loadedLevelName == "37")
				{
					PlayerPrefs.SetInt ("Level38", 1);
				}
				if (Application.loadedLevelName == "38")
				{
					PlayerPrefs.SetInt ("Level39", 1);
				}
				if (Application.loadedLevelName == "39")
				{
					PlayerPrefs.SetInt ("Level40", 1);
				}
				if (Application.loadedLevelName == "40")
				{
					PlayerPrefs.SetInt ("Level41", 1);
				}
				if (Application.loadedLevelName == "41")
				{
					PlayerPrefs.SetInt ("Level42", 1);
				}
				if (Application.loadedLevelName == "42")
				{
					PlayerPrefs.SetInt ("Level43", 1);
				}
				if (Application.loadedLevelName == "43")
				{
					PlayerPrefs.SetInt ("Level44", 1);
				}
				if (Application.loadedLevelName == "44")
				{
					PlayerPrefs.SetInt ("Level45", 1);
				}
				if (Application.loadedLevelName == "45")
				{
					PlayerPrefs.SetInt ("Level46", 1);
				}
				if (Application.loadedLevelName == "46")
				{
					PlayerPrefs.SetInt ("Level47", 1);
				}
				if (Application.loadedLevelName == "47")
				{
					PlayerPrefs.SetInt ("Level48", 1);
				}
				if (Application.loadedLevelName == "48")
				{
					PlayerPrefs.SetInt ("Level49", 1);
				}
				if (Application.loadedLevelName == "49")
				{
					PlayerPrefs.SetInt ("Level50", 1);
				}
				if (Application.loadedLevelName == "50")
				{
					PlayerPrefs.SetInt ("Level51", 1);
				}
				if (Application.loadedLevelName == "51")
				{
					PlayerPrefs.SetInt ("Level52", 1);
				}
				if (Application.loadedLevelName == "52")
				{
					PlayerPrefs.SetInt ("Level53", 1);
				}
				if (Application.loadedLevelName == "53")
				{
					PlayerPrefs.SetInt ("Level54", 1);
				}
				if (Application.loadedLevelName == "54")
				{
					PlayerPrefs.SetInt ("Level55", 1);
				}
				if (Application.loadedLevelName == "55")
				{
					PlayerPrefs.SetInt ("Level56", 1);
				}
				if (Application.loadedLevelName == "56")
				{
					PlayerPrefs.SetInt ("Level57", 1);
				}
				if (Application.loadedLevelName == "57")
				{
					PlayerPrefs.SetInt ("Level58", 1);
				}
				if (Application.loadedLevelName == "58")
				{
					PlayerPrefs.SetInt ("Level59", 1);
				}
				if (Application.loadedLevelName == "59")
				{
					PlayerPrefs.SetInt ("Level60", 1);
				}
				// The remaining time uses Minutes and Seconds as they were frozen at completion.
				// The score comes from the static ScoreManager.score, which Damage raises for each
				// destroyed bottle.
				controlsPanel.GetComponent<TweenAlpha> ().PlayReverse ();
				RemainingTimeText.enabled = true;
				RemainingTimeText.text = string.Format("{0:0} : {1:0}",Minutes,Seconds);		
				ScoreText.text = "" + ScoreManager.score;
			}
		}
		
	}
	
	/// <summary>
	/// Reloading by build index reruns Start, which resets the static flags and the time scale.
	/// </summary>
	public void Restartlevelbutton()
	{
		
admob.Admob.Instance().removeNativeBanner("GamePlayPanel");
		Application.LoadLevel (Application.loadedLevel);
	}
	
	/// <summary>
	/// Both banner tags are removed because either one may be showing when the scene is left.
	/// </summary>
	public void MainMenuButton()
	{
		admob.Admob.Instance().removeNativeBanner("GamePlayPanel");
		admob.Admob.Instance().removeNativeBanner("GamePlay");
		MainMenuScript.leveltoLoad = 0;
		// The menu is loaded by build index 61, so it must stay at that position in the build
		// list.
		Application.LoadLevel (61);
	}
	
	/// <summary>
	/// Each press tries an interstitial, with no one-shot flag, in the order admob, then Unity Ads,
	/// then AppLovin.
	/// </summary>
	public void PauseGameButton()
	{
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1){
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize (280, 350), admob.AdPosition.MIDDLE_LEFT, 0, "ca-app-pub-0000000000000000/1111111111", "GamePlayPanel");
		}
		admob.Admob.Instance().removeNativeBanner("GamePlay");
		// Interstitial starts from here.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			if(admob.Admob.Instance().isInterstitialReady())
			{
			    admob.Admob.Instance().showInterstitial();
			    admob.Admob.Instance().loadInterstitial();
			}
			else if (Advertisement.IsReady ()) 
			{
			    Advertisement.Show (); 
			}
			else
			{
				AppLovin.ShowInterstitial();
			}
		}
		//Interstitial ends here.
		Time.timeScale = 0;
		
		pauseGamePanel.GetComponent<TweenAlpha> ().PlayForward ();
		controlsPanel.GetComponent<TweenAlpha> ().PlayReverse ();
	}
	
	/// <summary>
	/// Undoes PauseGameButton: it removes the panel banner, restarts time and brings the controls
	/// back.
	/// </summary>
	public void ResumeGameButton()
	{
		admob.Admob.Instance().removeNativeBanner("GamePlayPanel");
		Time.timeScale = 1;
		pauseGamePanel.GetComponent<TweenAlpha> ().PlayReverse ();
		controlsPanel.GetComponent<TweenAlpha> ().PlayForward ();
	}
	
	/// <summary>
	/// The next level is the next build index, so level scenes must stay in order in the build
	/// list; from build index k this loads k + 1.
	/// </summary>
	public void NextLevelButton()
	{
		
		admob.Admob.Instance().removeNativeBanner("GamePlayPanel");
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	public void QuitGameYes()
	{
		// Application.Quit has no effect when running in the editor.
		Application.Quit();
	}
	
	public void QuitGameNo()
	{
		// Escape also opens the dialog over the pause panel; No goes back to it, still paused.
		if (pauseGamePanel.alpha > 0)
		{
			quitGamePanel.GetComponent<TweenAlpha> ().PlayReverse ();
			return;
		}
		// Otherwise play goes back to gameplay: the panel banner is removed and the top banner
		// comes back.
		admob.Admob.Instance().removeNativeBanner("GamePlayPanel");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize (280, 100), admob.AdPosition.TOP_CENTER, 0, "ca-app-pub-0000000000000000/0000000000", "GamePlay");
		}
		// Over the ammo panel the game stays stopped until the video or CancelButton.
		if (AdPanel.alpha == 0)
			Time.timeScale = 1;
		quitGamePanel.GetComponent<TweenAlpha> ().PlayReverse ();
		controlsPanel.GetComponent<TweenAlpha> ().PlayForward ();
	}
	
	public void CancelButton()
	{
		// Declining the ammo ad ends the run. Time is restarted first because levelFailTimer
		// counts scaled time and would never run out at timeScale 0; then the fail flag is raised
		// with its own message.
		Time.timeScale = 1;
		AdPanel.GetComponent<TweenAlpha> ().PlayReverse ();
		FailLabel.text = "Ran Out of Bullets";
		gameOver = true;
	}
	
	public void ViewAd()
	{
		// Heyzap is used when it reports an incentivized ad; otherwise the Unity Ads
		// rewardedVideoZone is used. fetch runs in both cases.
		if (Heyzap.HZIncentivizedAd.isAvailable ()) 
		{
			// The listener shows the ad once on "available"; heyzaponce blocks repeated shows until
			// the next request.
			heyzaponce = false;
			// A new listener replaces the old one on each call. Its lambda uses this component's
			// Clip and AdPanel, so the reward lands in the current scene.
			Heyzap.HZIncentivizedAd.AdDisplayListener videolistener = new Heyzap.HZIncentivizedAd.AdDisplayListener (
				(string state, string tag) =>
					{
						// The ad is not shown directly here; it is shown when the listener
						// receives "available".
						if (state.Equals ("available") && !heyzaponce) { 
							Heyzap.HZIncentivizedAd.show (); 
							heyzaponce = true; 
						}

				// Completion grants the reward: the clip is enabled, the ammo panel is hidden and
				// time is restarted.
				if (state.Equals ("incentivized_result_complete")) {
					Clip.SetActive(true);
					AdPanel.GetComponent<TweenAlpha> ().PlayReverse ();
					Time.timeScale = 1;
				}
					}
			);
			Heyzap.HZIncentivizedAd.setDisplayListener (videolistener);
			} 
		else 
		{
			ShowAD("rewardedVideoZone");                        
		}
		Heyzap.HZIncentivizedAd.fetch ();
	}
	
	/// <summary>
	/// The default zone is the same one ViewAd passes, and the result goes to AdCallbackHandler.
	/// </summary>
	public void ShowAD(string zone = "rewardedVideoZone") 
	{ 
	ShowOptions options = new ShowOptions (); 
	options.resultCallback = AdCallbackHandler; 
	Advertisement.Show (zone, options);
 }
	
	/// <summary>
	/// Only Finished grants the clip and unpauses the game. Skipped or Failed leave time at 0 with
	/// the ammo panel up, so the player has to retry ViewAd or use CancelButton.
	/// </summary>
	void AdCallbackHandler(ShowResult result) 
	{ 
			switch (result) 
			{ 
			case ShowResult.Finished: 
			Clip.SetActive(true);
				AdPanel.GetComponent<TweenAlpha> ().PlayReverse ();
			Time.timeScale = 1;
			break; 
			case ShowResult.Skipped: 
			Debug.Log("Ad Skipped");
			break; 
			case ShowResult.Failed: 
			Debug.Log("Ad failed");
			break;
			}
	 }
}
