using UnityEngine;

/// <summary>
/// Keeps the Enter flag at 1 while a Player-tagged collider is inside this trigger.
/// </summary>
public class in_trigger : MonoBehaviour 
{




	// Use this for initialization
	void Start () 
	{
		
		// Starts at 0 so a stale value from an earlier session is not read.
		PlayerPrefs.SetInt("Enter",0);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		
		
	}
	
	
	
	void OnTriggerEnter(Collider col)
    {
    		
		
		if(col.gameObject.tag=="Player")
		{
			
			PlayerPrefs.SetInt("Enter",1);
			
		}
	
    }
	
	void OnTriggerExit(Collider col)
    {
		
		if(col.gameObject.tag=="Player")
		{
			PlayerPrefs.SetInt("Enter",0);
		}

	
    }
	
	
	
	
	
}
