/*
 * Moves this object along world Z at constant speed, with the camera trailing.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public void Start()
	{
       rigidbody.freezeRotation = true;
  
	}

    public void Update()
	{
	   rigidbody.velocity = new Vector3(0,0,100);
	   
	     // Camera sits 5 units above and behind.
	     GameObject.Find("Main Camera").transform.position = transform.position + new Vector3(0,5,-5);
	}
}
