using UnityEngine;

/// <summary>
/// Holds an unassigned Animator and no logic.
/// </summary>
public class menu_animations : MonoBehaviour 
{
	
	
	// Use this for initialization
	void Start () 
	{
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		

		
	}
	
	Animator _animation;
	
	
	
}
