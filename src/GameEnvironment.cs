using System.IO;
using System.Xml.Serialization;

[System.Serializable]
public class GameEnvironment
{
	// Odd counters mean on, as Menu_Script and End_Screen read them.
	public int musicon_off ;
	public int soundson_off ;
	public int score ;
	public int current_coins ;
	public int total_coin ;
	public int scoreshare ;

	public virtual void SaveXml (string path)
	{
		using (StreamWriter writer = new StreamWriter(path))
			new XmlSerializer(typeof(GameEnvironment)).Serialize(writer, this);
	}
}
