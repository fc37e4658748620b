using UnityEngine;

[System.Serializable]
public class Add_Environment : MonoBehaviour
{
	// An add_state value; Cleaner_moving reads it when it starts.
	public int pretype ;
}
