/*
 * Shows a level-clear screen once no CapsuleCollider remains under zombieCollection. OnGUI repeats
 * the check on every GUI pass. On a clear it draws the banner, shows an interstitial once, and
 * offers buttons to load scene 4, reload the current scene or return to scene 0. It also disables
 * player movement and weapons and saves a "level2cleared" preference.
 */
using UnityEngine;

public class playerFireDinaDay6 : MonoBehaviour 
{
	public GameObject zombieCollection;
	public bool isClearAds = true;
	public Texture levelClear;
	public Texture restart;
	public Texture menu;
	public Texture next;
	public Texture LevelBreak;
	public int zombieCollectionActive = 0;

	/// <summary>
	/// Read once when the component is created; every rect is a fraction of that size, e.g. a width
	/// of 1280 puts the banner at x = 486.4.
	/// </summary>
	float SW = Screen.width;
	float SH = Screen.height;
	public static bool goToNext;
	public GUISkin gameCleardSkin;
	public static bool isLevel2 = false;
	public FPSInputController fpsInputController;
	public FPSController fpsController;
	public GunHanddle gunHandle;
	public TankMover tankmover;
	public AudioClip buttonClick;
	public AdmobMIRETRA_Interstitial x;

	// Use this for initialization
	void Start () 
	{
		// Static fields survive scene loads, so each new scene resets them here.
		goToNext = false;
		isLevel2 = false;
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}

	void OnGUI()
	{
		GUI.skin = gameCleardSkin;
		// By default only colliders on active objects are found, so deactivated zombies also count
		// as gone.
		if(zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
		{
			print ("Equal Zero");
				goToNext = true;
				GUI.DrawTexture(new Rect(SW*0.38f,SH*0.25f,SW*0.3f,SH*0.1f),levelClear);
				// OnGUI runs several times per frame, so this flag limits the ad to one showing.
				if(isClearAds)
				{
					x.showInterstitial();
					isClearAds = false;
				}
				
				if(GUI.Button(new Rect(SW*0.62f, SH*0.5f,SW*0.18f,SH*0.14f),string.Empty,gameCleardSkin.customStyles[2]))
				{
					this.audio.PlayOneShot(buttonClick,2);
					AudioListener.volume = 1;
					Application.LoadLevel(4);
				}
			
				if(GUI.Button(new Rect(SW*0.4f, SH*0.5f,SW*0.18f,SH*0.14f),string.Empty,gameCleardSkin.customStyles[1]))
				{
					this.audio.PlayOneShot(buttonClick,2);
					AudioListener.volume = 1;
					Application.LoadLevel(Application.loadedLevel);
				}

				if(GUI.Button(new Rect(SW*0.2f, SH*0.5f,SW*0.18f,SH*0.14f),string.Empty,gameCleardSkin.customStyles[0]))
				{
					this.audio.PlayOneShot(buttonClick,2);
					Application.LoadLevel(0);
				}

			// This block repeats on every GUI pass while cleared, so the preference is saved and
			// the counter incremented over and over.
			fpsController.enabled = false;
			fpsInputController.enabled = false;
			gunHandle.enabled = false;
			tankmover.enabled = false;
			PlayerPrefs.SetString("level2cleared","true");
			PlayerPrefs.Save();
			print ("level 1 comleted");
			zombieCollectionActive++;

		}
		isLevel2 = true;

	}
}
