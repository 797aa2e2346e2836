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
		// PingPong runs 0..duration, so t goes from 0 to 1 and back; with duration 2, t reaches 1
		// (colorEnd) after 2 seconds and 0 (colorStart) again after 4.
		float t = Mathf.PingPong(Time.time, duration) / duration;
		// Accessing material creates a per-renderer instance, so shared materials are left
		// untouched.
		rend.material.color = Color.Lerp(colorStart, colorEnd, t);
	
	}
	
	
	
}
