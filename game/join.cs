using UnityEngine;

/// <summary>
/// Adds a hinge to object_A at start and connects it to object_B's rigidbody.
/// </summary>
public class join : MonoBehaviour 
{
	
	
	public GameObject object_A;
    public GameObject object_B;
     
	HingeJoint joint;
	
	// Use this for initialization
	void Start () 
	{
		
		object_A.AddComponent<HingeJoint>();
		
		joint = object_A.GetComponent<HingeJoint>();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Reassigned every frame, so a swapped object_B is picked up at once.
		joint.connectedBody = object_B.rigidbody;
		
	}
}
