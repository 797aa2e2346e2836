using UnityEngine;

/// <summary>
/// Clears the destroy_b flag whenever this object starts.
/// </summary>
public class desroybanner : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		PlayerPrefs.SetInt("destroy_b",0);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Checks the flag each frame but takes no action when it is set.
		if(PlayerPrefs.GetInt("destroy_b")==1)
		{
			
			
		}
		
	}
	
	
}
