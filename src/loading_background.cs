/*
 * Shows a full-screen loading background and bar, then loads the menu scene after a fixed number
 * of frames.
 */
using UnityEngine;

[System.Serializable]
public class loading_background : MonoBehaviour
{

	public string file_name ;
	public string directPath ;
	public string sub_dir_path ;
	
	
	public GUISkin loading_back    ;
	public GUISkin loading ;
	public int time ;

	public virtual void Start ()
	{
		time = 0;
		directPath = "/gui_stuff/";
		sub_dir_path = "iPad/" ; 
		file_name = "loading_back.jpg";

	}
	
	public virtual void Update ()
	{
	
		// This counts frames, not seconds: time first exceeds 30 on the 32nd Update, so the wait
		// depends on frame rate.
		if(time>30)
			Application.LoadLevel("menu");
		time++;
	}

	public virtual void OnGUI ()
	{
		GUI.skin = loading_back;
		GUI.Box(new Rect(0,0,  Screen.width , Screen.height ), string.Empty);
		GUI.skin = loading;
		GUI.Box (new Rect (Screen.width * 0.05f, Screen.height * 0.05f, Screen.width * 0.9f, Screen.height * 0.1f), string.Empty);
	
	}
}
