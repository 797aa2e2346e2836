using UnityEngine;

/// <summary>
/// Paints the menu's garage truck. The car-selection arrows in menu_scene raise color_left (right
/// arrow, next colour) or color_right (left arrow, previous colour); each request is taken once.
/// </summary>
public class truck_color : MonoBehaviour 
{
	public static int color_left;
	public static int color_right;
	
	public Color[] colors;
	
	int index;
	
	// Update is called once per frame
	void Update () 
	{
		if(color_left==1)
		{
			index=(index+1)%colors.Length;
			renderer.material.color=colors[index];
			color_left=0;
		}
		
		if(color_right==1)
		{
			index=(index+colors.Length-1)%colors.Length;
			renderer.material.color=colors[index];
			color_right=0;
		}
	}
}
