using UnityEngine;

/// <summary>
/// Keeps this object 15 units behind the truck on the x axis every frame.
/// </summary>
public class checkconn : MonoBehaviour 
{
	
	GameObject player;
	
	float x_distance ;
	
	float z_distance;
	
	// Use this for initialization
	void Start () 
	{
		
		// Found by name once; renaming the truck object leaves player null and Update throws.
		player = GameObject.Find("truck");
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		transform.position = new Vector3 ( player.transform.position.x- 15, player.transform.position.y , player.transform.position.z );
			
	}
}
