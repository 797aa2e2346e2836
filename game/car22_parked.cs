using UnityEngine;

/// <summary>
/// Trigger volume that flags car 2 as parked when a collider tagged Car2 enters it.
/// </summary>
public class car22_parked : MonoBehaviour 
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
		if(other.gameObject.tag=="Car2")
		{
			print("car 2 parked");
			// Both flags persist in PlayerPrefs, so other scripts see them across scenes and
			// sessions.
			PlayerPrefs.SetInt("car2_parked",1);
			PlayerPrefs.SetInt("truck_buttons",0);
		}
	}
}
