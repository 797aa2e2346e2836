/*
 * Update turns the object to face the object named truck; LateUpdate then moves it forward one
 * unit per second and blends its rotation toward the truck's.
 */
using UnityEngine;

public class traila_rotate : MonoBehaviour 
{
	
	
GameObject mini_truck;
	
	
	bool check_steer_bool;
	
	
	// Use this for initialization
void Start () 
{
	
	
	
	
	
check_steer_bool=false;	
	
	
	mini_truck=GameObject.Find("truck");
	
	
}
	
	// Update is called once per frame
	void LateUpdate () 
	{
		
		
		
		
		transform.Translate(Vector3.forward*Time.deltaTime);
		
		
		transform.rotation = Quaternion.Lerp(transform.rotation, mini_truck.transform.rotation, Time.deltaTime * 100);
		
		
	}
	
	
	
	
	void Update()
	{
		
		
		transform.LookAt(mini_truck.transform);
		
		
		
	}
	
	
}
