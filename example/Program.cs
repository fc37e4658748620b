// The host's part, as the engine and the scene files would do it: builds the objects of the scene
// asked for, runs frames, and builds the next scene when a script asks for a level.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int pretype;

	public static void Main (string[] args)
	{
		if (args.Length > 1)
			pretype = int.Parse(args[1]);
		Load(args.Length > 0 ? args[0] : "loading");
		Console.WriteLine("scene " + Engine.scene + "; commands: click X Y (on a 1024 x 768 screen), frames N");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int count;
			float x, y;
			if (word.Length == 3 && word[0] == "click" && float.TryParse(word[1], out x) && float.TryParse(word[2], out y))
				Click(x, y);
			else if (word.Length == 2 && word[0] == "frames" && int.TryParse(word[1], out count))
				Frames(count);
			else
			{
				Console.WriteLine("commands: click X Y, frames N");
				continue;
			}
			Show();
		}
	}

	public static void Click (float x, float y)
	{
		Engine.click = new Vector2(x, y);
		Step();
	}

	public static void Frames (int count)
	{
		for (; count > 0; count--)
			Step();
	}

	public static void Step ()
	{
		Engine.Frame();
		if (Engine.levelAsked != null)
			Load(Engine.levelAsked);
	}

	// "shop" has no script in the project, so its scene stays empty.
	public static void Load (string scene)
	{
		Engine.Clear(scene);
		if (scene == "loading")
			Add<loading_background>(new GameObject("loading"));
		else if (scene == "menu")
			Add<Menu_Script>(Music(new GameObject("GameObject")));
		else if (scene == "end")
			Add<End_Screen>(Music(new GameObject("end")));
		else if (scene == "game_scene")
		{
			GameObject player = new GameObject("Player");
			player.tag = "Player";
			player.AddComponent<Rigidbody>();
			Add<NewBehaviourScript>(player);
			new GameObject("Main Camera");
			Add<Add_Environment>(new GameObject("add_environ")).pretype = pretype;
			Add<moving_train>(new GameObject("train")).transform.position = new Vector3(0, 0, 200);
			Add<Cleaner_moving>(new GameObject("cleaner")).transform.position = new Vector3(0, 0, 111.2f);
		}
	}

	// Unset GUISkin fields get a blank skin and AudioSource fields the object's own, as a scene's would.
	static T Add<T> (GameObject owner) where T : MonoBehaviour, new()
	{
		T script = owner.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(GUISkin) && field.GetValue(script) == null)
				field.SetValue(script, new GUISkin());
			if (field.FieldType == typeof(AudioSource))
				field.SetValue(script, owner.audio);
		}
		return script;
	}

	static GameObject Music (GameObject owner)
	{
		owner.AddComponent<AudioSource>();
		return owner;
	}

	static void Show ()
	{
		Console.WriteLine("scene " + Engine.scene);
		foreach (GameObject o in Engine.objects)
			Console.WriteLine("  " + o.name + " at " + o.transform.position + (o.audio != null && o.audio.mute ? ", muted" : ""));
		foreach (string label in Engine.labels)
			Console.WriteLine("  label " + label);
	}
}
