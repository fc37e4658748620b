/*
 * Draws the end-of-run screen. It shows the score, run coins and total coins from the shared game
 * environment, plus buttons that load the menu, shop or game scene, record a share request, or
 * open a web page. Start loads the shared environment so that OnGUI can read its fields and save
 * options under dataPath.
 */
using UnityEngine;


using System;

[System.Serializable]
public class End_Screen : MonoBehaviour
{
	public string  file_name ;
	public GameObject adcolony ;
	public string directPath ;
	public string sub_dir_path ;
	public GUISkin play ;
	public GUISkin menu ;
	public GUISkin boosts ;
	public GUISkin number ;
	public GUISkin facebook ;
	public GUISkin twitter ;
	public GUISkin watch ;
	public AudioSource bgaudio ;
	public string dataPath ;
	public virtual void Start ()
	{
		dataPath = Application.persistentDataPath;
		GlobalController.LoadGameEnvironment();
		// musicon_off is a counter whose parity is the setting: odd means music plays, even means
		// muted.
		if(GlobalController.gameEnvManager.musicon_off%2==1)
			bgaudio.mute = false;
		else
			bgaudio.mute = true;
		
		// Initialises the Chartboost binding and shows an interstitial at the default location
		// each time this screen starts.
		Chartboost.CBBinding.init();
		Chartboost.CBBinding.showInterstitial("default");
		directPath = "/gui_stuff/";
		sub_dir_path = "iPad/";
		
		file_name = "score_back.png";
		// Font size scales with screen width against 768, so a width of 1536 gives 160 and a width
		// of 384 gives 40.
		number.label.fontSize = (int)(80 * Screen.width / 768.0f);
	}

	public virtual void Update ()
	{
		
	}

	public virtual void OnGUI ()
	{
		GUI.skin = menu;
		
		// The buttons carry empty text, so their look comes entirely from each skin's images and
		// swapping a skin changes what the player sees.
		if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.81f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty)) {
			print ("mian menu");
			Application.LoadLevel ("menu");
		}
		
		GUI.skin = boosts;
		if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.81f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty)) {
			
			print ("shop open");
			Application.LoadLevel ("shop");
		}
		
		GUI.skin = play;
		if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.81f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty)) {
			
			print ("restart");
			Application.LoadLevel ("game_scene");
		}
		
		
		
		string score_str = ""+ GlobalController.gameEnvManager.score ;
		GUI.skin = number;
		GUI.Label (new Rect (0.2f*Screen.width ,0.1f* Screen.height ,0.4f * Screen.width ,0.1f*Screen.height), score_str) ;
		
		score_str = ""+ GlobalController.gameEnvManager.current_coins ;
		GUI.Label (new Rect (0.2f* Screen.width ,0.16f* Screen.height ,0.4f * Screen.width ,0.1f*Screen.height), score_str) ;
		
		//total score
		score_str = ""+ GlobalController.gameEnvManager.total_coin ;
		GUI.Label (new Rect (0.45f* Screen.width ,0.01f* Screen.height ,0.4f * Screen.width ,0.1f*Screen.height), score_str) ;



		Vector2 WedgeCenter;
		WedgeCenter = new Vector2 (Screen.width * 0.23f, Screen.height * 0.32f);
		// RotateAroundPivot changes GUI.matrix for every control drawn after it. Each tilt is
		// therefore undone by an opposite rotation about the same pivot before the next button is
		// drawn.
		GUIUtility.RotateAroundPivot (-8, WedgeCenter);
			
		
		GUI.skin = facebook;
		if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.27f, Screen.width * 0.16f, Screen.height * 0.1f), string.Empty)) {
			// This only sets the share flag and writes it to option.xml; nothing is posted from
			// here.
			GlobalController.gameEnvManager.scoreshare = 1;
			GlobalController.gameEnvManager.SaveXml(dataPath+"/option.xml");
		}
		WedgeCenter = new Vector2 (Screen.width * 0.23f, Screen.height * 0.32f);
		GUIUtility.RotateAroundPivot (8, WedgeCenter);
		
		WedgeCenter = new Vector2 (Screen.width * 0.385f, Screen.height * 0.315f);
		GUIUtility.RotateAroundPivot (18, WedgeCenter);
		GUI.skin = twitter;
		if (GUI.Button (new Rect (Screen.width * 0.305f, Screen.height * 0.265f, Screen.width * 0.16f, Screen.height * 0.1f), string.Empty)) {
			
			Application.OpenURL("WWW.twitter.com");
		}
		WedgeCenter = new Vector2 (Screen.width * 0.385f, Screen.height * 0.315f);
		GUIUtility.RotateAroundPivot (-18, WedgeCenter);
		
		
		WedgeCenter = new Vector2 (Screen.width * 0.767f, Screen.height * 0.317f);
		// Tilts the watch button by -15 degrees around its own centre.
		GUIUtility.RotateAroundPivot (-15, WedgeCenter);
		
		GUI.skin = watch;
		if (GUI.Button (new Rect (Screen.width * 0.687f, Screen.height * 0.267f, Screen.width * 0.16f, Screen.height * 0.1f), string.Empty)) {
			print ("watch");
			
		}

	}


}
