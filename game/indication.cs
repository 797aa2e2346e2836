/*
 * Bobs the object vertically on a sine wave, up to one unit above and below its starting height,
 * at angular speed maxSpeed.
 */
using UnityEngine;

public class indication : MonoBehaviour
{
	
	
	public  int maxSpeed ;
	
	Vector3 startPosition;
	
	// Use this for initialization
	void Start () 
	{
		
		
	maxSpeed=4;
	
	startPosition = transform.position;
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
	MoveVertical();
		
		
		
	}
	
	void MoveVertical()
	{
		// With maxSpeed 4, y peaks one unit above the start at about 0.39 seconds.
		transform.position = new Vector3(transform.position.x ,
								startPosition.y + Mathf.Sin(Time.time * maxSpeed)  ,
								transform.position.z);	
		
		
		
	if(transform.position.y>1)
	{
		
		transform.position = new Vector3(transform.position.x ,
								transform.position.y ,
								transform.position.z);	
		
		
	}
	
	else if(transform.position.y<-1)
	{
		
		transform.position = new Vector3(transform.position.x ,
								transform.position.y ,
								transform.position.z);	
		
		
	}
	
	}
	
	
	
}
