using UnityEngine;

/// <summary>
/// Raises the open_gate flag when either car enters the trigger.
/// </summary>
public class triger_car : MonoBehaviour 
{
	
		// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnTriggerEnter(Collider other)
    {
    	
		
		
		if(other.gameObject.tag=="Car" || other.gameObject.tag=="Car2" )
		{
		PlayerPrefs.SetInt("open_gate",1);
		}
		
		
	}
	
}
