/*
 * Keeps one shared GameEnvironment in a static field, read from option.xml under the persistent
 * data path when it exists; otherwise a fresh one starts with music and sounds at 1, which reads
 * as on.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;

public static class GlobalController
{
	public static GameEnvironment gameEnvManager ;

	// Reads option.xml once; later calls keep the environment already loaded.
	public static void LoadGameEnvironment ()
	{
		// Setting the field to null first makes the next call read the file again.
		if(gameEnvManager != null)
			return;
		string path = Application.persistentDataPath + "/option.xml";
		if(File.Exists(path))
		{
			using (StreamReader reader = new StreamReader(path))
				gameEnvManager = (GameEnvironment)new XmlSerializer(typeof(GameEnvironment)).Deserialize(reader);
		}
		else
		{
			gameEnvManager = new GameEnvironment();
			gameEnvManager.musicon_off = 1;
			gameEnvManager.soundson_off = 1;
		}
	}
}
