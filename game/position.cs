using UnityEngine;

/// <summary>
/// Pins this object to the trailaa transform and makes its box collider solid after five seconds.
/// </summary>
public class position : MonoBehaviour 
{

	
	public Transform trailaa;
	
	bool check_book ;
	
		// Use this for initialization
	void Start () 
	{
		check_book=false;
		// Until followw runs, the collider keeps its trigger setting, so it cannot push against
		// things it overlaps at start.
		Invoke("followw",5);
		
		
	}
	
	void followw()
	{
		check_book=true;
		
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		
		gameObject.transform.position=trailaa.position;
		// Copies rotation as well, so the object matches trailaa exactly each frame.
		gameObject.transform.eulerAngles=trailaa.rotation.eulerAngles;		
		
		if(check_book)
		{
			gameObject.GetComponent<BoxCollider>().isTrigger=false;

		}

	}
}
