using UnityEngine;

/// <summary>
/// Plays a dying sound, then the death animation after a short delay.
/// </summary>
public class play_anim : MonoBehaviour 
{
		
		
	private AudioClip dying_animal;
		
	// Use this for initialization
	void Start () 
	{
		
		// Needs an audio clip named dying in a Resources folder.
		dying_animal=Resources.Load("dying",typeof(AudioClip)) as AudioClip;
			
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
	}
	
	public void anim_play()
	{
		
		audio.PlayOneShot(dying_animal);
		// The 0.4 second delay lets the sound lead the animation.
		Invoke("death",0.4f);
	}
	
	void death()
	{
		animation.Play("death",PlayMode.StopAll);
	
	}
	
	
	
}
