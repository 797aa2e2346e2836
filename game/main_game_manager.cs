using UnityEngine;

/// <summary>
/// Empty manager with no logic of its own.
/// </summary>
public class main_game_manager : MonoBehaviour 
{
    
	// Use this for initialization
    void Start () 
	{
       	
		
    }
    
	
	
	// Update is called once per frame
    void Update () 
	{
       

		
    }
    
	void OnGUI()
    {
    	
		
		
		
	}
	
	
	
	 
}
