using UnityEngine;

/// <summary>
/// Blinks this object by toggling it active once a second.
/// </summary>
public class onoff : MonoBehaviour
{
	bool shown;
	
		
	
	// Use this for initialization
	void Start () 
	{
		shown=true;
		// Runs after one second, then every second after.
		InvokeRepeating("ONOO",1,1);
		
	}
	
	void ONOO()
	{
		
		shown=!shown;
		
		if(shown)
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
