/*
 * Moves the object toward negative z once the player comes within 56 units. For several train
 * types, it also keeps the object inside a band around an anchor z by jumping it forward whenever
 * it falls too far behind. Start fixes the speed, anchor and type once, and Update only reads
 * them.
 */
using UnityEngine;

[System.Serializable]
public class Cleaner_moving : MonoBehaviour
{
	public int startpos;
	public float posZ;
	public bool forward;
	public float speed;
	public int type;
	public bool moving;

	public virtual void Start ()
	{
		// The integer Random.Range excludes its upper bound, so speed is 0.4, 0.5, 0.6 or 0.7
		// units per frame.
		speed = Random.Range(4,8)* 0.1f;
		// For non-negative z this rounds z / 55.6 to the nearest whole number. For example, z =
		// 100 gives 127.8 / 55.6 = 2.29, truncated to 2, so posZ becomes 111.2.
		startpos = (int)((transform.position.z + 27.8f) / 55.6f);
		transform.rotation = Quaternion.Euler(0, 180, 0);
		posZ = (startpos *55.6f);
		// The type is read once, so later changes to pretype do not affect this object.
		type = ((Add_Environment)(GameObject.Find("add_environ").GetComponent(typeof(Add_Environment)))).pretype;
	}
	
	public virtual void Update ()
	{
		// Once moving is set it is never cleared, so the object keeps going even after the player
		// passes it.
		if(gameObject.transform.position.z - GameObject.FindGameObjectWithTag("Player").transform.position.z < 56 )
			moving = true;
		if(moving)
		{
			// These train types are snapped back to posZ + 25 when they pass posZ - 25.
			if(type == (int)add_state.add_stop_train01 || type == (int)add_state.add_coin_train_one || type == (int)add_state.add_coin_train || type == (int)add_state.add_coin_moving_train )
			{
				if(transform.position.z < posZ - 25 )
				{
					Vector3 pos;
					pos = transform.position;
					pos.z = posZ + 25;
					transform.position =pos;
				}
			}
			else
			{
				if(type == (int)add_state.add_stop_train02)
				{
					if(transform.position.z < posZ - 25 )
					{
						Vector3 pos;
						pos = transform.position;
						pos.z = posZ + 25;
						transform.position =pos;
					}
				}
				else if(type == (int)add_state.add_no_coin_moving_train)
				{
					if(transform.position.z < posZ - 25 )
					{
						Vector3 pos;
						pos = transform.position;
						// With posZ = 111.2, falling below 86.2 moves this type only to 121.2, not
						// 136.2.
						pos.z = posZ + 10;
						transform.position =pos;
					}
				}
				else if(type == (int)add_state.add_random_train || type == (int) add_state.add_coin_island)
				{
					
					if(transform.position.z < posZ - 10 )
					{
						Vector3 pos;
						pos = transform.position;
						pos.z = posZ + 25;
						transform.position =pos;
					}
					
				}
			}
			Vector3 position ;
			position = transform.position;
			position.z -= speed;
			transform.position =position;
			
		}
		
	}
}
