using UnityEngine;

/// <summary>
/// Blinks this object by toggling it active once a second.
/// </summary>
public class onoff : MonoBehaviour
{
	bool yes;
	
		
	
	// Use this for initialization
	void Start () 
	{
		yes=true;
		// Runs after one second, then every second after.
		InvokeRepeating("ONOO",1,1);
		
	}
	
	void ONOO()
	{
		
		yes=!yes;
		
		if(yes)
		{
			gameObject.SetActive(true);
		}
		
		else
		{
			gameObject.SetActive(false);
		}
		
		
		}
	
	// Update is called once per frame
	void Update () 
	{
		
		
	}
}
