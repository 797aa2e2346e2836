using UnityEngine;

/// <summary>
/// Records level 2 as the current level, stored as a string.
/// </summary>
public class levelcount2 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
		PlayerPrefs.SetString("Level","2");
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
	}
	
	
	
}
