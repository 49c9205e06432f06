/*
 * Drives the main menu scene: it fades panels in and out, sets up several ad SDKs, shows which
 * levels are unlocked, runs a three-gun store and starts the chosen level. Start puts the menu in
 * its first state. After that, Update redraws the points label, the level locks and the gun viewer
 * every frame from PlayerPrefs and the GunCounter field. The button handlers only change that
 * state or swap panels, and the next frame shows the change. Progress is read from and written to
 * PlayerPrefs keys "SCORE", "LevelN", "GUN2", "GUN3", "SelectedGun" and "ADSUNLOCK". The chosen
 * level reaches the next scene through the static leveltoLoad.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using StartApp;
using Heyzap;
using admob;

public class MainMenuScript : MonoBehaviour {
	

	/// <summary>
	/// Update sets the enabled flag of these two sprites from GunCounter: previous is off at gun 0
	/// and next is off at gun 2. NextButton and PreviousButton have no bounds of their own, so
	/// these flags are the only range guard.
	/// </summary>
	public UISprite previousButton;
	public UISprite nextButton;
	/// <summary>
	/// This label's text does two jobs. It shows the player "Select" or "Unlock", and
	/// SelectGunButton compares it with "Unlock" to decide between buying and equipping. The
	/// buy/equip choice is only correct after Update has rewritten the text for the current
	/// GunCounter.
	/// </summary>
	public UILabel unlockGunText;
	public UILabel GunName;
	public UILabel GunCost;

	/// <summary>
	/// Holds the index of the gun on screen, 0 to 2, or the value 100 while the store is closed. At
	/// 100, none of the gun branches in Update or SelectGunButton match, so the gun models and
	/// labels are left alone.
	/// </summary>
	public int GunCounter;
	/// <summary>
	/// This is static, so its value outlives a scene load. The equip paths also store the choice
	/// under the "SelectedGun" key.
	/// </summary>
	public static int SelectedGun;
	public UILabel errorText;
	/// <summary>
	/// Seconds left before errorText is hidden again. Update counts it down from 2 and puts it back
	/// to 2 when it runs out.
	/// </summary>
	private float errortimer = 2;

	public GameObject Gun1;
	public GameObject Gun2;
	public GameObject Gun3;
	
	/// <summary>
	/// A working copy of the "SCORE" value, read once in Start. Purchases subtract from it and
	/// write the result back to "SCORE".
	/// </summary>
	public int Point;
	/// <summary>
	/// Each panel is shown or hidden by its TweenAlpha. Throughout this class, PlayForward is used
	/// to reveal a panel and PlayReverse to hide it.
	/// </summary>
	public UIPanel MainPanel;
	public UIPanel GunSeletionPanel;
	public UIPanel LevelsPanel1;
	public UIPanel LevelsPanel2;
	public UIPanel LevelsPanel3;
	public UIPanel LevelsPanel4;
	public UIPanel LevelsPanel5;
	public UIPanel LevelsPanel6;

	public UIPanel QuitPanel;

	/// <summary>
	/// lockN covers level N's button until the "LevelN" key equals 1. There is no lock1 because
	/// SelectLevel1 never checks an unlock flag.
	/// </summary>
	public UISprite lock2;
	public UISprite lock3;
	public UISprite lock4;
	public UISprite lock5;
	public UISprite lock6;
	public UISprite lock7;
	public UISprite lock8;
	public UISprite lock9;
	public UISprite lock10;
	public UISprite lock11;
	public UISprite lock12;
	public UISprite lock13;
	public UISprite lock14;
	public UISprite lock15;
	public UISprite lock16;
	public UISprite lock17;
	public UISprite lock18;
	public UISprite lock19;
	public UISprite lock20;
	public UISprite lock21;
	public UISprite lock22;
	public UISprite lock23;
	public UISprite lock24;
	public UISprite lock25;
	public UISprite lock26;
	public UISprite lock27;
	public UISprite lock28;
	public UISprite lock29;
	public UISprite lock30;
	public UISprite lock31;
	public UISprite lock32;
	public UISprite lock33;
	public UISprite lock34;
	public UISprite lock35;
	public UISprite lock36;
	public UISprite lock37;
	public UISprite lock38;
	public UISprite lock39;
	public UISprite lock40;
	public UISprite lock41;
	public UISprite lock42;
	public UISprite lock43;
	public UISprite lock44;
	public UISprite lock45;
	public UISprite lock46;
	public UISprite lock47;
	public UISprite lock48;
	public UISprite lock49;
	public UISprite lock50;
	public UISprite lock51;
	public UISprite lock52;
	public UISprite lock53;
	public UISprite lock54;
	public UISprite lock55;
	public UISprite lock56;
	public UISprite lock57;
	public UISprite lock58;
	public UISprite lock59;
	public UISprite lock60;

	public UILabel Points;

	/// <summary>
	/// A static value that carries the chosen level number, 1 to 60, into the scene that
	/// SelectLevel* loads.
	/// </summary>
	public static int leveltoLoad;
	// Use this for initialization
	void Start () {
		// Clears the native banners registered under "Loading1" and "Loading2" before the menu
		// sets up its own banners.
		Admob.Instance ().removeNativeBanner ("Loading1");
		Admob.Instance().removeNativeBanner("Loading2");
		// Starts with only the main panel visible; every other panel plays its fade in reverse.
		MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
		LevelsPanel1.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel2.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel3.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel4.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel5.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel6.GetComponent<TweenAlpha>().PlayReverse();
		GunSeletionPanel.GetComponent<TweenAlpha>().PlayReverse();
		QuitPanel.GetComponent<TweenAlpha> ().PlayReverse ();

		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with 0 points.
		Point = PlayerPrefs.GetInt ("SCORE");		
		// The value 100 keeps Update's gun viewer idle until Store sets GunCounter to 0.
		GunCounter = 100;
		Gun1.SetActive (false);
		Gun2.SetActive (false);
		Gun3.SetActive (false);

		//Unity Ads
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		//Admob
		Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");

		// The interstitial is only loaded here; nothing in this class shows it.
		Admob.Instance().loadInterstitial();




		//Heyzap
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		// Heyzap interstitial and video ads are only fetched here and never shown in this class.
		HZInterstitialAd.Fetch();
		HZVideoAd.Fetch();

		//AppLovin
		AppLovin.InitializeSdk();
		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
		// The AppLovin SDK key is set after InitializeSdk, and the interstitial is preloaded but
		// not shown here.
		AppLovin.PreloadInterstitial();

		//StartApp
		StartAppWrapper.init ();
		// StartApp is set up with init before loadAd; only its splash below is shown from this
		// class.
		StartAppWrapper.loadAd ();



		// A missing "ADSUNLOCK" key reads as 0, so ads appear unless the flag has been set to
		// exactly 1. Every banner call in this class uses the same check.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			StartAppWrapper.showSplash ();
			
		}

		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			// The last argument, "Main", is the handle that removeNativeBanner later uses to take
			// this 280x300 banner down when the main panel is left.
			Admob.Instance().showNativeBannerRelative(new AdSize(280,300), AdPosition.TOP_LEFT, 0   , "YOUR_ADMOB_MAIN_NATIVE_ID","Main");
		}

	
	}
	
	// Update is called once per frame
	void Update () {
		// Reads "SCORE" directly rather than the Point field, so the label matches what has been
		// saved, including deductions from purchases.
		Points.text = "Total Points Earned: " + PlayerPrefs.GetInt ("SCORE");

		// GetKey is true on every frame while the key is held, so the quit panel's fade is
		// replayed forward each of those frames. Only QuitGameNoButton hides the panel again.
		if (Input.GetKey (KeyCode.Escape)) 
		{			
			QuitPanel.GetComponent<TweenAlpha> ().PlayForward ();
		}

		//Lock Divider
		if (PlayerPrefs.GetInt ("Level2") == 1) {
			lock2.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level3") == 1) {
			lock3.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level4") == 1) {
			lock4.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level5") == 1) {
			lock5.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level6") == 1) {
			lock6.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level7") == 1) {
			lock7.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level8") == 1) {
			lock8.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level9") == 1) {
			lock9.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level10") == 1) {
			lock10.alpha = 0;
			
		}
		//Lock Divider
		if (PlayerPrefs.GetInt ("Level11") == 1) {
			lock11.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level12") == 1) {
			lock12.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level13") == 1) {
			lock13.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level14") == 1) {
			lock14.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level15") == 1) {
			lock15.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level16") == 1) {
			lock16.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level17") == 1) {
			lock17.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level18") == 1) {
			lock18.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level19") == 1) {
			lock19.alpha = 0;
			
		}
		if (PlayerPrefs.GetInt ("Level20") == 1) {
			lock20.alpha = 0;
			
		}
		//Lock Divider
		if (PlayerPrefs.GetInt ("Level21") == 1) {
			lock21.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level22") == 1) {
			lock22.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level23") == 1) {
			lock23.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level24") == 1) {
			lock24.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level25") == 1) {
			lock25.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level26") == 1) {
			lock26.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level27") == 1) {
			lock27.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level28") == 1) {
			lock28.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level29") == 1) {
			lock29.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level30") == 1) {
			lock30.alpha = 0;
		}
		//Lock Divider
		if (PlayerPrefs.GetInt ("Level31") == 1) {
			lock31.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level32") == 1) {
			lock32.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level33") == 1) {
			lock33.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level34") == 1) {
			lock34.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level35") == 1) {
			lock35.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level36") == 1) {
			lock36.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level37") == 1) {
			lock37.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level38") == 1) {
			lock38.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level39") == 1) {
			lock39.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level40") == 1) {
			lock40.alpha = 0;
		}
		//Lock Divider
		if (PlayerPrefs.GetInt ("Level41") == 1) {
			lock41.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level42") == 1) {
			lock42.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level43") == 1) {
			lock43.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level44") == 1) {
			lock44.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level45") == 1) {
			lock45.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level46") == 1) {
			lock46.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level47") == 1) {
			lock47.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level48") == 1) {
			lock48.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level49") == 1) {
			lock49.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level50") == 1) {
			lock50.alpha = 0;
		}
		//Lock Divider
		if (PlayerPrefs.GetInt ("Level51") == 1) {
			lock51.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level52") == 1) {
			lock52.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level53") == 1) {
			lock53.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level54") == 1) {
			lock54.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level55") == 1) {
			lock55.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level56") == 1) {
			lock56.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level57") == 1) {
			lock57.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level58") == 1) {
			lock58.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level59") == 1) {
			lock59.alpha = 0;
		}
		if (PlayerPrefs.GetInt ("Level60") == 1) {
			lock60.alpha = 0;
		}
	


		// At most one of these three branches runs, chosen by GunCounter. Each branch shows one
		// gun model, sets the arrow sprites and sets the name, cost and button labels.
		if (GunCounter == 0) {
				Gun1.SetActive (true);
				Gun2.SetActive (false);
				Gun3.SetActive (false);
				previousButton.enabled = false;
				nextButton.enabled = true;
				GunName.text = "Pistol";
				GunCost.text = "";
				unlockGunText.text = "Select";
			} 

			// The text for gun 1 depends on the "GUN2" key, which SelectGunButton sets to 1 after
			// a purchase. The cost shown here must match the 750 that SelectGunButton deducts.
			if (GunCounter == 1) {
				Gun1.SetActive (false);
				Gun2.SetActive (true);
				Gun3.SetActive (false);
				previousButton.enabled = true;
				nextButton.enabled = true;
				GunName.text = "Smith & Wesson Model 986 2.5 Barrel";
				if (PlayerPrefs.GetInt ("GUN2") == 1) {
					unlockGunText.text = "Select";
				GunCost.text = "";
				} else {
					unlockGunText.text = "Unlock";
				GunCost.text = "Cost: 750 Points";
				}

			} 
			// The same logic applies to gun 2, using the "GUN3" key and a cost of 1500, which must
			// match SelectGunButton.
			if (GunCounter == 2) {
			Gun1.SetActive (false);
			Gun2.SetActive (false);
			Gun3.SetActive (true);
				previousButton.enabled = true;
				nextButton.enabled = false;
			GunName.text = "9mm Automatic Pistol";
				if (PlayerPrefs.GetInt ("GUN3") == 1) {
					unlockGunText.text = "Select";
				GunCost.text = "";
				} else {
					unlockGunText.text = "Unlock";
				GunCost.text = "Cost: 1500 Points";
				}
			}
				
			// Example: when errorText is turned on, the timer starts at 2. At 60 frames per second
			// each frame takes about 0.0167 off, so the label hides after roughly 120 frames.
			if (errorText.enabled == true) {
				if (errortimer >= 0) {
					errortimer -= Time.deltaTime;
				}
				// Resetting to 2 here means the next error message gets a full two seconds.
				if (errortimer <= 0) {
					errortimer = 2;
					errorText.enabled = false;
				}
		}
	}




	/// <summary>
	/// Leaves the main menu for the first level page. The "Main" banner is swapped for a 380x100
	/// banner named "Levels", which stays up while the player pages between level panels.
	/// </summary>
	public void Play()
	{
		Admob.Instance().removeNativeBanner("Main");
		MainPanel.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel1.GetComponent<TweenAlpha>().PlayForward();

		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			
			Admob.Instance().showNativeBannerRelative(new AdSize(380,100), AdPosition.TOP_RIGHT, 0   , "YOUR_ADMOB_LEVELS_NATIVE_ID","Levels");

			
		}
		
	}

	/// <summary>
	/// Opens the store at gun 0. From then on, Update fills in the labels and arrows from
	/// GunCounter. The "Main" banner is removed, and no banner is shown while the store is open.
	/// </summary>
	public void Store()
	{
		Admob.Instance().removeNativeBanner("Main");
		MainPanel.GetComponent<TweenAlpha>().PlayReverse();
		GunSeletionPanel.GetComponent<TweenAlpha>().PlayForward();
		GunCounter = 0;
		Gun1.SetActive (true);
		Gun2.SetActive (false);
		Gun3.SetActive (false);
	}

	/// <summary>
	/// Undoes Store. It restores the "Main" banner, sets GunCounter back to the 100 sentinel so
	/// Update stops driving the viewer, and hides all three gun models.
	/// </summary>
	public void BackFromStore()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
				Admob.Instance().showNativeBannerRelative(new AdSize(280,300), AdPosition.TOP_LEFT, 0   , "YOUR_ADMOB_MAIN_NATIVE_ID","Main");
			}

		GunCounter = 100;
		Gun1.SetActive (false);
		Gun2.SetActive (false);
		Gun3.SetActive (false);
		MainPanel.GetComponent<TweenAlpha>().PlayForward();
		GunSeletionPanel.GetComponent<TweenAlpha>().PlayReverse();
	}
	 

	/// <summary>
	/// The three checks run one after another in a single call. Every branch that closes the store
	/// first sets GunCounter to 100, so a later check in the same call cannot fire as well. For
	/// example, choosing gun 0 sets 100 before the gun 1 check is reached.
	/// </summary>
	public void SelectGunButton()
	{
		if (GunCounter == 0) {
			SelectedGun = 0;
			GunCounter = 100;
						PlayerPrefs.SetInt ("SelectedGun",0);
						Gun1.SetActive (false);
						Gun2.SetActive (false);
						Gun3.SetActive (false);
						MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
						GunSeletionPanel.GetComponent<TweenAlpha> ().PlayReverse ();
				}

			if (GunCounter == 1) {

			// "Unlock" means the gun is not owned yet; any other text, set by Update, leads to
			// equipping it.
			if (unlockGunText.text == "Unlock") 
						{
							// Example: with Point at 900, 900 >= 750, so Point becomes 150 and
							// both "SCORE" and "GUN2" are saved. The store stays open, and on the
							// next frame Update changes the button to "Select". A second press
							// then equips the gun.
							if (Point >= 750) 
							{
								Point = Point -750;
								PlayerPrefs.SetInt ("SCORE",Point);
				PlayerPrefs.SetInt ("GUN2",1);
								// A purchase sets SelectedGun but not the "SelectedGun" key; that
								// key is written only by the equip path below.
								SelectedGun = 1; 
							}  else 
						{
								
								// Makes the message visible. Update then hides it after errortimer
								// runs out.
								errorText.enabled = true;
								errorText.text = "Not Enough Money..";
								
						}
					} else {
							// Equipping saves the choice, sets GunCounter to the 100 sentinel,
							// hides the models and returns to the main panel.
							SelectedGun = 1;
							PlayerPrefs.SetInt ("SelectedGun",1);
							GunCounter = 100;
							Gun1.SetActive (false);
							Gun2.SetActive (false);
							Gun3.SetActive (false);
							MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
							GunSeletionPanel.GetComponent<TweenAlpha> ().PlayReverse ();
					}
			}

			if (GunCounter == 2) {

			if (unlockGunText.text == "Unlock") 
					{
							// Example: with Point at 1000, 1000 < 1500, so nothing is deducted and
							// "Not Enough Money.." is shown. With Point at 1600, Point becomes 100
							// and "GUN3" is set to 1.
							if (Point >= 1500) 
							{
								Point = Point -1500;
								PlayerPrefs.SetInt ("SCORE",Point);
				PlayerPrefs.SetInt ("GUN3",1);
								SelectedGun = 2; 
							}  else 
						{
								
							errorText.enabled = true;
							errorText.text = "Not Enough Money..";
								
						}
				} else {
			
					// Sets the sentinel before the panel swap, in the same way as the gun 0 and
					// gun 1 equip paths.
					GunCounter = 100;
					PlayerPrefs.SetInt ("SelectedGun",2);
					SelectedGun = 2;
					Gun1.SetActive (false);
					Gun2.SetActive (false);
					Gun3.SetActive (false);
					MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
					GunSeletionPanel.GetComponent<TweenAlpha> ().PlayReverse ();
				}
			}
	}
 

	/// <summary>
	/// Update disables the next sprite at gun 2, and that is the only thing keeping GunCounter from
	/// going above 2.
	/// </summary>
	public void NextButton()
	{
		GunCounter += 1;
	}

	/// <summary>
	/// Update disables the previous sprite at gun 0, and that is the only thing keeping GunCounter
	/// from going below 0.
	/// </summary>
	public void PreviousButton()
	{
		GunCounter -= 1;
	}

	/// <summary>
	/// All six back handlers follow this pattern: remove "Levels", show the main panel, hide their
	/// own page, then restore the "Main" banner when ads are enabled.
	/// </summary>
	public void BackToMainMenuFromLevelPanel1()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
		LevelsPanel1.GetComponent<TweenAlpha> ().PlayReverse ();

		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance().showNativeBannerRelative(new AdSize(280,300), AdPosition.TOP_LEFT, 0   , "YOUR_ADMOB_MAIN_NATIVE_ID","Main");		
		}
	}
	/// <summary>
	/// Same as the page 1 handler, but it hides level page 2.
	/// </summary>
	public void BackToMainMenuFromLevelPanel2()
	{
		Admob.Instance().removeNativeBanner("Levels");
		MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
		LevelsPanel2.GetComponent<TweenAlpha> ().PlayReverse ();
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance().showNativeBannerRelative(new AdSize(280,300), AdPosition.TOP_LEFT, 0   , "YOUR_ADMOB_MAIN_NATIVE_ID","Main");			
		}
	}
	public void BackToMainMenuFromLevelPanel3()
	{
		Admob.Instance().removeNativeBanner("Levels");
		MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
		LevelsPanel3.GetComponent<TweenAlpha> ().PlayReverse ();
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance().showNativeBannerRelative(new AdSize(280,300), AdPosition.TOP_LEFT, 0   , "YOUR_ADMOB_MAIN_NATIVE_ID","Main");			
		}
	}
	public void BackToMainMenuFromLevelPanel4()
	{
		Admob.Instance().removeNativeBanner("Levels");
		MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
		LevelsPanel4.GetComponent<TweenAlpha> ().PlayReverse ();
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance().showNativeBannerRelative(new AdSize(280,300), AdPosition.TOP_LEFT, 0   , "YOUR_ADMOB_MAIN_NATIVE_ID","Main");			
		}
	}
	public void BackToMainMenuFromLevelPanel5()
	{
		Admob.Instance().removeNativeBanner("Levels");
		MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
		LevelsPanel5.GetComponent<TweenAlpha> ().PlayReverse ();
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance().showNativeBannerRelative(new AdSize(280,300), AdPosition.TOP_LEFT, 0   , "YOUR_ADMOB_MAIN_NATIVE_ID","Main");			
		}
	}
	/// <summary>
	/// Same as the page 1 handler, but it hides level page 6, the last page.
	/// </summary>
	public void BackToMainMenuFromLevelPanel6()
	{
		Admob.Instance().removeNativeBanner("Levels");
		MainPanel.GetComponent<TweenAlpha> ().PlayForward ();
		LevelsPanel6.GetComponent<TweenAlpha> ().PlayReverse ();
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance().showNativeBannerRelative(new AdSize(280,300), AdPosition.TOP_LEFT, 0   , "YOUR_ADMOB_MAIN_NATIVE_ID","Main");			
		}
	}

	/// <summary>
	/// Paging between level panels only swaps the two fades. The "Levels" banner is left in place,
	/// so it stays up across pages.
	/// </summary>
	public void NextLevelPanel1()
	{
		LevelsPanel1.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel2.GetComponent<TweenAlpha>().PlayForward();
	}

	public void NextLevelPanel2()
	{
		LevelsPanel2.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel3.GetComponent<TweenAlpha>().PlayForward();
	}

	public void NextLevelPanel3()
	{
		LevelsPanel3.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel4.GetComponent<TweenAlpha>().PlayForward();
	}

	public void NextLevelPanel4()
	{
		LevelsPanel4.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel5.GetComponent<TweenAlpha>().PlayForward();
	}

	public void NextLevelPanel5()
	{
		LevelsPanel5.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel6.GetComponent<TweenAlpha>().PlayForward();
	}

	/// <summary>
	/// This and the other Previous handlers are the mirror of NextLevelPanel: hide the current page
	/// and reveal the one before it.
	/// </summary>
	public void PreviousLevelPanel2()
	{
		LevelsPanel2.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel1.GetComponent<TweenAlpha>().PlayForward();
	}
	
	public void PreviousLevelPanel3()
	{
		LevelsPanel3.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel2.GetComponent<TweenAlpha>().PlayForward();
	}
	public void PreviousLevelPanel4()
	{
		LevelsPanel4.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel3.GetComponent<TweenAlpha>().PlayForward();
	}
	public void PreviousLevelPanel5()
	{
		LevelsPanel5.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel4.GetComponent<TweenAlpha>().PlayForward();
	}
	public void PreviousLevelPanel6()
	{
		LevelsPanel6.GetComponent<TweenAlpha>().PlayReverse();
		LevelsPanel5.GetComponent<TweenAlpha>().PlayForward();
	}

	/// <summary>
	/// Opens an external store page through Application.OpenURL; the app itself stays running.
	/// </summary>
	public void MoreGamesButton()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
	}
	
	/// <summary>
	/// Opens the app's store listing through Application.OpenURL.
	/// </summary>
	public void RateUSButton()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bottleshooter");
	}

	/// <summary>
	/// Opens the privacy policy page through Application.OpenURL.
	/// </summary>
	public void PrivacyPolicy()
	{
		Application.OpenURL ("https://studio.example/privacy-policy/");
	}

	/// <summary>
	/// Application.Quit has no effect in the Unity editor; it only ends a built player.
	/// </summary>
	public void QuitGameYesButton()
	{
		Application.Quit ();
		
	}

	/// <summary>
	/// Hides the quit panel and sets the time scale back to normal speed.
	/// </summary>
	public void QuitGameNoButton()
	{
		QuitPanel.GetComponent<TweenAlpha> ().PlayReverse ();
		Time.timeScale = 1;
	}

	// Level Selection
	public void SelectLevel1()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		leveltoLoad = 1;
		// Every SelectLevel handler loads the same scene index. Only the static leveltoLoad tells
		// that scene which level was chosen.
		Application.LoadLevel(61);
	}
	
	/// <summary>
	/// This is the pattern for levels 2 to 60: the "Levels" banner is removed first, and then the
	/// scene loads only if "LevelN" equals 1. A press on a locked level therefore removes the
	/// banner but loads nothing.
	/// </summary>
	public void SelectLevel2()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level2") == 1) {
			leveltoLoad = 2;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel3()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level3") == 1) {
			leveltoLoad = 3;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel4()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level4") == 1) {
			leveltoLoad = 4;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel5()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level5") == 1) {
			leveltoLoad = 5;
			Application.LoadLevel(61);		
		}
	}
	public void SelectLevel6()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level6") == 1) {
			leveltoLoad = 6;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel7()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level7") == 1) {
			leveltoLoad = 7;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel8()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level8") == 1) {
			leveltoLoad = 8;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel9()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level9") == 1) {
			leveltoLoad = 9;
			Application.LoadLevel(61);
			
		}
	}
	
	/// <summary>
	/// Level 10 uses the same gate as the other levels: its key is "Level10", and the lock hidden
	/// in Update is lock10.
	/// </summary>
	public void SelectLevel10()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level10") == 1) {
			leveltoLoad = 10;
			Application.LoadLevel(61);		
		}
	}
	public void SelectLevel11()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level11") == 1) {
			leveltoLoad = 11;
			Application.LoadLevel(61);
		}
	}
	
	
	
	public void SelectLevel12()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level12") == 1) {
			leveltoLoad = 12;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel13()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level13") == 1) {
			leveltoLoad = 13;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel14()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level14") == 1) {
			leveltoLoad = 14;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel15()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level15") == 1) {
			leveltoLoad = 15;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel16()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level16") == 1) {
			leveltoLoad = 16;
			Application.LoadLevel(61);	
		}
	}
	public void SelectLevel17()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level17") == 1) {
			leveltoLoad = 17;
			Application.LoadLevel(61);
			
		}
	}
	
	
	
	public void SelectLevel18()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level18") == 1) {
			leveltoLoad = 18;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel19()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level19") == 1) {
			leveltoLoad = 19;
			Application.LoadLevel(61);
			
		}
	}
	
	/// <summary>
	/// Level numbers and key names must stay in step. Here, "Level20" gates leveltoLoad = 20.
	/// </summary>
	public void SelectLevel20()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level20") == 1) {
			leveltoLoad = 20;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel21()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level21") == 1) {
			leveltoLoad = 21;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel22()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level22") == 1) {
			leveltoLoad = 22;
			Application.LoadLevel(61);
			
		}
	}
	public void SelectLevel23()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level23") == 1) {
			leveltoLoad = 23;
			Application.LoadLevel(61);
			
		}
	}
	
	
	
	public void SelectLevel24()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level24") == 1) {
			leveltoLoad = 24;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel25()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level25") == 1) {
			leveltoLoad = 25;
			Application.LoadLevel(61);	
		}
	}
	
	public void SelectLevel26()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level26") == 1) {
			leveltoLoad = 26;
			Application.LoadLevel(61);			
		}
	}
	
	public void SelectLevel27()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level27") == 1) {
			leveltoLoad = 27;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel28()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level28") == 1) {
			leveltoLoad = 28;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel29()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level29") == 1) {
			leveltoLoad = 29;
			Application.LoadLevel(61);
			
		}
	}
	
	/// <summary>
	/// The check on "Level30" also controls lock30's alpha in Update. Both read the same key, so
	/// the icon and this gate agree.
	/// </summary>
	public void SelectLevel30()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level30") == 1) {
			leveltoLoad = 30;
			Application.LoadLevel(61);
			
		}
	}
	public void SelectLevel31()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level31") == 1) {
			leveltoLoad = 31;
			Application.LoadLevel(61);
			
		}
	}
	
	
	
	public void SelectLevel32()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level32") == 1) {
			leveltoLoad = 32;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel33()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level33") == 1) {
			leveltoLoad = 33;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel34()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level34") == 1) {
			leveltoLoad = 34;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel35()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level35") == 1) {
			leveltoLoad = 35;
			Application.LoadLevel(61);
		}
	}
	public void SelectLevel36()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level36") == 1) {
			leveltoLoad = 36;
			Application.LoadLevel(61);			
		}
	}
	
	public void SelectLevel37()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level37") == 1) {
			leveltoLoad = 37;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel38()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level38") == 1) {
			leveltoLoad = 38;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel39()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level39") == 1) {
			leveltoLoad = 39;
			Application.LoadLevel(61);
			
		}
	}
	
	/// <summary>
	/// Level 40 uses the same gate: key "Level40" and leveltoLoad 40.
	/// </summary>
	public void SelectLevel40()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level40") == 1) {
			leveltoLoad = 40;
			Application.LoadLevel(61);			
		}
	}
	public void SelectLevel41()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level41") == 1) {
			leveltoLoad = 41;
			Application.LoadLevel(61);
		}
	}
	
	
	
	public void SelectLevel42()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level42") == 1) {
			leveltoLoad = 42;
			Application.LoadLevel(61);			
		}
	}
	
	public void SelectLevel43()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level43") == 1) {
			leveltoLoad = 43;
			Application.LoadLevel(61);			
		}
	}
	
	public void SelectLevel44()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level44") == 1) {
			leveltoLoad = 44;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel45()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level45") == 1) {
			leveltoLoad = 45;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel46()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level46") == 1) {
			leveltoLoad = 46;
			Application.LoadLevel(61);
			
		}
	}
	public void SelectLevel47()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level47") == 1) {
			leveltoLoad = 47;
			Application.LoadLevel(61);
		}
	}
	
	
	
	public void SelectLevel48()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level48") == 1) {
			leveltoLoad = 48;
			Application.LoadLevel(61);			
		}
	}
	
	public void SelectLevel49()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level49") == 1) {
			leveltoLoad = 49;
			Application.LoadLevel(61);
			
		}
	}
	
	/// <summary>
	/// Level 50 uses the same gate: key "Level50" and leveltoLoad 50.
	/// </summary>
	public void SelectLevel50()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level50") == 1) {
			leveltoLoad = 50;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel51()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level51") == 1) {
			leveltoLoad = 51;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel52()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level52") == 1) {
			leveltoLoad = 52;
			Application.LoadLevel(61);
			
		}
	}
	public void SelectLevel53()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level53") == 1) {
			leveltoLoad = 53;
			Application.LoadLevel(61);
		}
	}
	
	
	
	public void SelectLevel54()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level54") == 1) {
			leveltoLoad = 54;
			Application.LoadLevel(61);			
		}
	}
	
	public void SelectLevel55()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level55") == 1) {
			leveltoLoad = 55;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel56()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level56") == 1) {
			leveltoLoad = 56;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel57()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level57") == 1) {
			leveltoLoad = 57;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel58()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level58") == 1) {
			leveltoLoad = 58;
			Application.LoadLevel(61);
			
		}
	}
	
	public void SelectLevel59()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level59") == 1) {
			leveltoLoad = 59;
			Application.LoadLevel(61);			
		}
	}
	
	/// <summary>
	/// Level 60 is the highest number that leveltoLoad receives from this menu, and it uses the
	/// same "LevelN" gate as levels 2 to 59.
	/// </summary>
	public void SelectLevel60()
	{
		Admob.Instance ().removeNativeBanner ("Levels");
		if (PlayerPrefs.GetInt ("Level60") == 1) {
			leveltoLoad = 60;
			Application.LoadLevel(61);
		}
	}
			
}
