using UnityEngine;

/// <summary>
/// Records level 1 as the current level, stored as a string.
/// </summary>
public class levelcount : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
		PlayerPrefs.SetString("Level","1");
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
	}
	
	
	
}
