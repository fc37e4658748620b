/*
 * Runs the main menu as two views switched by main_menu. The main view has share, shop, coin,
 * options and play buttons. The options view toggles the music and sound settings held in the
 * shared game environment and saves them to option.xml. Update keeps a scene object's audio muted
 * or playing to match the music setting every frame.
 */
using UnityEngine;

[System.Serializable]
public class Menu_Script : MonoBehaviour
{
	public bool main_menu ;
	public byte[] bytes ;
	public string file_name ;
	public string directPath ;
	public string sub_dir_path ;
	public bool music_on_off ;
	public bool sounds_on_off ;
	
	public GUISkin facebook    ;
	public GUISkin twitter    ;
	public GUISkin shop ;
	public GUISkin option ;
	public GUISkin music_on;
	public GUISkin music_off;
	public GUISkin sounds_on;
	public GUISkin sounds_off;
	public GUISkin taptoplay;
	public GUISkin menu ;
	public GUISkin watch_coin ;
	public GUISkin play;
	public string dataPath ;
	public bool scoreshare ;

	public virtual void Start ()
	{
		// When main_menu is true, OnGUI draws the main view. The options button sets it to false,
		// and the menu button sets it back.
		main_menu = true;
		dataPath = Application.persistentDataPath;
		GlobalController.LoadGameEnvironment() ;
		print(Application.dataPath);
		directPath = "/gui_stuff/";
		sub_dir_path = "iPad/" ; 
		file_name = "button_facebook.png";
		music_on_off = true ;
		sounds_on_off = true;

	
	}

	public virtual void Update ()
	{
	
		// Looks up the object named GameObject by name every frame. If no such object exists, Find
		// returns null and the audio access throws.
		if(GlobalController.gameEnvManager.musicon_off %2 ==1)
			GameObject.Find("GameObject").audio.mute = false;
		else
			GameObject.Find("GameObject").audio.mute = true;
	}

	public virtual void OnGUI ()
	{
		
		if (main_menu == true) {
			
				GUI.skin = facebook;
				if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.9f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty)) {
					GlobalController.gameEnvManager.scoreshare = 1;
					GlobalController.gameEnvManager.SaveXml(dataPath+"/option.xml");
				}
				
	
			GUI.skin = twitter;
			if (GUI.Button (new Rect (Screen.width * 0.2f, Screen.height * 0.9f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty)) {
				Application.OpenURL("WWW.twitter.com");
			}

			GUI.skin = shop;
			if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.6f, Screen.width * 0.45f, Screen.height * 0.4f), string.Empty)) {
				
				Application.LoadLevel ("shop");
			}
			
			GUI.skin = watch_coin;
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.9f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty)) {
				
				print ("coin");
			}

	

			
			GUI.skin = option;
			if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.05f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty)) {
				main_menu = false;
			}
			GUI.skin = taptoplay;
			if (GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.3f, Screen.width * 0.4f, Screen.height * 0.15f), string.Empty)) {
				
				Application.LoadLevel ("game_scene");
			}
			GUI.skin = play;
			// The full-screen play button is drawn last. Because IMGUI lets the first button under
			// a click consume it, the earlier buttons still work and a tap anywhere else starts
			// the game.
			if (GUI.Button (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), string.Empty)) {
				
				Application.LoadLevel ("game_scene");
			}
			
			
			
			
			
		} 
		else 
		{
			
			if(GlobalController.gameEnvManager.musicon_off % 2 ==1)
				GUI.skin = music_on;
			else
				GUI.skin = music_off;
			
			if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.1f), string.Empty)) 
			{
				
				// The counter runs from 0 to 11 and wraps. From 11 (odd, on) one press gives 12,
				// which resets to 0 (even, off), so every press still flips the setting.
				GlobalController.gameEnvManager.musicon_off ++;
				if(GlobalController.gameEnvManager.musicon_off >11)
					GlobalController.gameEnvManager.musicon_off = 0;
				
				// Each toggle is written to option.xml immediately, so the setting survives a
				// scene change.
				GlobalController.gameEnvManager.SaveXml(dataPath+"/option.xml");
			}
			
			// Sound uses the same counter rule: odd means on, even means off, with the same wrap
			// after 11.
			if(GlobalController.gameEnvManager.soundson_off % 2==1)
				GUI.skin = sounds_on;
			else
				GUI.skin = sounds_off;
			
			if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.4f, Screen.height * 0.1f), string.Empty)) {
				
				GlobalController.gameEnvManager.soundson_off ++;
				if(GlobalController.gameEnvManager.soundson_off>11)
					GlobalController.gameEnvManager.soundson_off = 0;
				GlobalController.gameEnvManager.SaveXml(dataPath+"/option.xml");
				
			}
			
			
			GUI.skin = menu;
			if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty)) {
				main_menu = true;
			}
			
			
			
			
		}

	}
}
