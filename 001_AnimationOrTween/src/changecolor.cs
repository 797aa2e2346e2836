using UnityEngine;

/// <summary>
/// Tints this renderer back and forth between two colours over time.
/// </summary>
public class changecolor : MonoBehaviour 
{
	
	public Renderer rend;
	public Color colorStart;
	public Color colorEnd;
	
	public float duration = 2.0f;
	
	
	
	
	// Use this for initialization
	void Start () 
	{
		rend = GetComponent<Renderer>();
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// PingPong runs 0..duration/2, so t stays in 0..0.5 and never reaches colorEnd; with
		// duration 2, t peaks at 0.5 after 1 second.
		float t = Mathf.PingPong(Time.time, duration/2) / duration;
		// Accessing material creates a per-renderer instance, so shared materials are left
		// untouched.
		rend.material.color = Color.Lerp(colorStart, colorEnd, t);
	
	}
	
	
	
}
