using UnityEngine;

/// <summary>
/// Pins this object to the trailaa transform and makes its box collider solid after five seconds.
/// </summary>
public class position : MonoBehaviour 
{

	
	public Transform trailaa;
	
	bool make_solid ;
	
		// Use this for initialization
	void Start () 
	{
		make_solid=false;
		// Until followw runs, the collider keeps its trigger setting, so it cannot push against
		// things it overlaps at start.
		Invoke("followw",5);
		
		
	}
	
	void followw()
	{
		make_solid=true;
		
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		
		gameObject.transform.position=trailaa.position;
		// Copies rotation as well, so the object matches trailaa exactly each frame.
		gameObject.transform.eulerAngles=trailaa.rotation.eulerAngles;		
		
		if(make_solid)
		{
			gameObject.GetComponent<BoxCollider>().isTrigger=false;

		}

	}
}
