using UnityEngine;

/// <summary>
/// Logs and draws whatever lies directly behind this object.
/// </summary>
public class raycast_check : MonoBehaviour
{
		
		
	RaycastHit hit;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		
		// Casting along -forward checks the rear; hits show as red lines in the Scene view.
		if (Physics.Raycast (transform.position, -forward, out hit))
		{
			Debug.Log("hit with" +hit.collider.tag);
		   	Debug.DrawLine (transform.position, hit.point, Color.red);
		}
		
		
		
	}
}
