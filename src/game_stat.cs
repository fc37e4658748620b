/// <summary>
/// Four difficulty levels numbered 0 to 3, easiest first.
/// </summary>
[System.Serializable]
public enum game_stat
{
	easy = 0,
	normal = 1,
	hard = 2,
	very_hard = 3
}
