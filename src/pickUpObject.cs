using UnityEngine;

/// <summary>
/// While the left mouse button is held, drags the first object hit under the cursor, keeping it at
/// the distance it was first grabbed from.
/// </summary>
public class pickUpObject : MonoBehaviour 
{
	RaycastHit rayHit;
	
	GameObject collideObj;
	
	float distance;
	
	Vector3 posObj;
	
	bool lockObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( Input.GetMouseButton(0) ) 
		{
			Ray ray = camera.ScreenPointToRay( Input.mousePosition );
			bool result = Physics.Raycast( ray.origin, ray.direction, out rayHit );
			
			// The object is chosen only on the first frame of a press; lockObj holds that choice
			// until release.
			if( result && !lockObj ) 
			{
				collideObj = rayHit.collider.gameObject;
				distance = rayHit.distance;
				Debug.Log(collideObj.name);
			}
			
			lockObj = true;
			// If the first frame hit nothing, distance stays at its last value and collideObj is
			// null, so nothing is moved.
			posObj = ray.origin + distance*ray.direction;
			
			try
			{
				if( collideObj != null )
				{
					collideObj.transform.position = posObj;
				}
			}
			catch(UnityException)
			{
				
			}
		}
		else 
		{
			lockObj = false;
			collideObj = null;
		}
	}
}
