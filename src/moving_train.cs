/*
 * Starts moving the object toward negative z once its z is less than 80 ahead of the player's, and
 * keeps moving it from then on.
 */
using UnityEngine;

[System.Serializable]
public class moving_train : MonoBehaviour
{
	public bool moving ;
	public float forward ;

	public virtual void Start ()
	{
		moving = false ;
		// The integer Range excludes 15, so the speed is 1.2, 1.3 or 1.4 units per frame.
		forward = Random.Range(12,15)* 0.1f;

	}
	
	public virtual void Update ()
	{
		if(gameObject.transform.position.z - GameObject.FindGameObjectWithTag("Player").transform.position.z < 80 )
			moving = true;
		if(moving)
		{
			Vector3 position ;
			position = transform.position;
			position.z -= forward;
			transform.position =position;
			
		}
	

	}
}
