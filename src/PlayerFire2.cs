/*
 * Shows a level-clear screen once no CapsuleCollider is left under zombieCollection. Each OnGUI
 * pass checks that count. At zero it draws the banner, shows the interstitial once, and offers
 * menu, restart and next buttons that load scenes. It also stores progress in PlayerPrefs and
 * disables the movement and gun components.
 */
using UnityEngine;

public class PlayerFire2 : MonoBehaviour {
	
	public GameObject zombieCollection;
	public Texture levelClear;
	public Texture restart;
	public Texture menu;
	public Texture next;
	public Texture LevelBreak;
	public int zombieCollectionActive;
	public static bool isLevel2;
	public static bool goToNext;
	public GUISkin gameCleardSkin;
	public FPSInputController fpsInput;
	public FPSController fpsController;
	public FPSInputController fpsInputController;
	public GunHanddle gunHandle;
	public TankMover tankmover;
	public AudioClip buttonClick;
	public AdmobVNTIS_Interstitial x; 

	/// <summary>
	/// Read once when the component is created, so button rects use the screen size at that moment;
	/// with SW = 1000 the next button starts at x = 620 and is 180 wide.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	public static bool          isLevel2Cleared = false;
	public bool isClearAds = true;

	// Use this for initialization
	void Start () {
		goToNext = false;
		isLevel2 = false;
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	//GUI
	void OnGUI(){
		GUI.skin = gameCleardSkin;
				
		// OnGUI can run several times per frame, so this whole block repeats on every pass once
		// the level is cleared.
		if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0) {
			print("Equal Zero");
			goToNext = true;

			//Level clear
			GUI.DrawTexture (new Rect (SW * 0.38f, SH * 0.25f, SW * 0.3f, SH * 0.1f), levelClear);
			GamePlay.isHideCrossOver = false;
			GamePlay.isRedarShowing = true;
			// Resetting the flag limits the interstitial to one showing per component instance
			// while the block keeps repeating.
			if (isClearAds) {
				x.showInterstitial();
				isClearAds = false;
			}
			//next level
			if (GUI.Button (new Rect (SW * 0.62f, SH * 0.5f, SW * 0.18f, SH * 0.14f), string.Empty, gameCleardSkin.customStyles [2])) {
				GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				AudioListener.volume = 1;
				// Loads scene index 0, the same scene the menu button loads.
				Application.LoadLevel (0);
			}

			//restart
			if (GUI.Button (new Rect (SW * 0.4f, SH * 0.5f, SW * 0.18f, SH * 0.14f), string.Empty, gameCleardSkin.customStyles [1])) {
				GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				AudioListener.volume = 1;
				Application.LoadLevel (Application.loadedLevel);
				
			}
			
			//menu
			if (GUI.Button (new Rect (SW * 0.2f, SH * 0.5f, SW * 0.18f, SH * 0.14f), string.Empty, gameCleardSkin.customStyles [0])) {
				GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				Application.LoadLevel (0);
			}
			// Written and saved on every cleared pass, and zombieCollectionActive counts those
			// passes.
			PlayerPrefs.SetString ("level1cleared", "true");
			PlayerPrefs.Save ();
			print("level 1 comleted");
			zombieCollectionActive++;
			fpsController.enabled = false;
			fpsInputController.enabled = false;
			gunHandle.enabled = false;
			tankmover.enabled = false;
		}
		// Runs on every OnGUI call, cleared or not, so it stays true after Start resets it.
		isLevel2 = true;
	}
}
