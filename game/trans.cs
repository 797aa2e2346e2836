using UnityEngine;

/// <summary>
/// Steers toward Player at 10 units per second and logs on hitting it.
/// </summary>
public class trans : MonoBehaviour
{
	
	
	// Use this for initialization
	void Start () 
	{
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		// Looks up Player by name every frame.
		transform.LookAt(GameObject.Find("Player").transform.position);
		transform.position+=transform.forward*10*Time.deltaTime;	
		
	}
	
	
	void OnCollisionEnter(Collision col)
   {	
    	
		
		if(col.gameObject.tag=="Player")
		{
			
			Debug.Log("Reduce Health");
			
		}
		
		
	}
	
	
	
	
	
}
