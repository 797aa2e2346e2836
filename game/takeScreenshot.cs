using UnityEngine;

/// <summary>
/// Saves numbered screenshots while F is held.
/// </summary>
public class takeScreenshot : MonoBehaviour 
{
	
	int i;
	
	// Use this for initialization
	void Start () 
	{
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		// GetKey fires every frame held, so one press can write several files.
		if(Input.GetKey(KeyCode.F))
		{
			i++;
		Application.CaptureScreenshot("Screenshot" + i + ".png", 1);
		
		}
		
		
	}
}
