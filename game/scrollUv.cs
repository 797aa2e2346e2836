/*
 * Scrolls the texture offset of mat, or of the renderer's material when none is set, by
 * uvAnimationRate per second.
 */
using UnityEngine;

public class scrollUv : MonoBehaviour 
{
	//Variables
	public Material mat;
	public Vector2 uvAnimationRate = new Vector2( 0.0f, 1.0f );
	public string textureName = "_MainTex";
    
	Vector2 uvOffset = Vector2.zero;
  
  	// use this for initialization
	void Start () 
	{
		if(mat==null)
		{
			mat = renderer.material;
		}
	}
	
	void LateUpdate()
  	{
    	uvOffset += ( uvAnimationRate * Time.deltaTime );
    	mat.SetTextureOffset(textureName, uvOffset );
  	}
}
