/*
 * Runs the same level-clear screen as the other clear handlers. It waits until zombieCollection
 * holds no CapsuleCollider, then shows the banner and a one-time interstitial and offers menu,
 * restart and next buttons. It records progress and turns off player movement, the gun and the
 * tank mover. Unlike PlayerFire2, next goes to scene index 3, restart hides ads first, and the
 * GamePlay flags are left untouched.
 */
using UnityEngine;

public class PlayerFireDinoDay5 : MonoBehaviour {
	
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
	public FPSInputController fpsInputController;
	public FPSController fpsController;
	public GunHanddle gunHandle;
	public TankMover tankmover;
	public AudioClip buttonClick;
	public AdmobVNTIS_Interstitial x; 

	/// <summary>
	/// Captured at creation, so on a 1000-pixel-wide screen the menu button sits at x = 250.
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
		
		// Repeats on every OnGUI pass once cleared, possibly several times per frame.
		if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0) {
			print("Equal Zero");
			goToNext = true;

			//Level clear
			GUI.DrawTexture (new Rect (SW * 0.38f, SH * 0.25f, SW * 0.3f, SH * 0.1f), levelClear);
			// Keeps the interstitial to a single showing per instance.
			if (isClearAds) {
				x.showInterstitial();
				isClearAds = false;
			}
			//next level
			if (GUI.Button (new Rect (SW * 0.62f, SH * 0.5f, SW * 0.18f, SH * 0.14f), string.Empty, gameCleardSkin.customStyles [2])) {
				GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				AudioListener.volume = 1;
				Application.LoadLevel (3);
			}
			
			//restart
			if (GUI.Button (new Rect (SW * 0.4f, SH * 0.5f, SW * 0.18f, SH * 0.14f), string.Empty, gameCleardSkin.customStyles [1])) {
				GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				AudioListener.volume = 1;
				// Share.HideAllAds is called before reloading the current scene.
				Share.HideAllAds();
				Application.LoadLevel (Application.loadedLevel);
				
			}
			
			//menu
			if (GUI.Button (new Rect (SW * 0.25f, SH * 0.5f, SW * 0.18f, SH * 0.14f), string.Empty, gameCleardSkin.customStyles [0])) {
				GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				Application.LoadLevel (0);
			}
			// Disabled again on each cleared pass, which stops player input behind the buttons.
			fpsController.enabled = false;
			fpsInputController.enabled = false;
			gunHandle.enabled = false;
			tankmover.enabled = false;
			PlayerPrefs.SetString ("level1cleared", "true");
			PlayerPrefs.Save ();
			print("level 1 comleted");
			zombieCollectionActive++;
		}
		isLevel2 = true;
	}
}
