using UnityEngine;

/// <summary>
/// Moves this object forward at 10 units per second.
/// </summary>
public class hfhhf : MonoBehaviour 
{
	
	
	
	// Use this for initialization
	void Start () 
	{
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector3.forward*Time.deltaTime*10);
		
		 
	}
	
}
