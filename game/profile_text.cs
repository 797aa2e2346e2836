using UnityEngine;

/// <summary>
/// Reads the saved bullet total and formats it as text.
/// </summary>
public class profile_text : MonoBehaviour 
{


	// Use this for initialization
	void Start () 
	{

		
		string total_bullets = PlayerPrefs.GetInt("Total_Bullets").ToString();
						
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		
	}
}
