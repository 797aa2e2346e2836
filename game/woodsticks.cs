using UnityEngine;

	
/// <summary>
/// Stick obstacle that counts hits; the third counted hit ends the game.
/// </summary>
public class woodsticks : MonoBehaviour
{
	
	
	AudioSource hit_sound;
	
	// Use this for initialization
	void Start () 
	{
		
		// Levels 5 and 10 use the metal sound; every other level uses the wood sound.
		if(PlayerPrefs.GetInt("loadlevel")!=5 && PlayerPrefs.GetInt("loadlevel")!=10)
		{
			
		hit_sound=GameObject.Find("wood hit").GetComponent<AudioSource>();
			
		}
		else
		{
			
		hit_sound=GameObject.Find("metal hit").GetComponent<AudioSource>();	
			
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		
	}
	
	
	void OnTriggerEnter(Collider other)
    {	
		
		
	// The chosen hit sound plays on any contact, even from the ignored objects below.
	if(!hit_sound.isPlaying)
		{
			hit_sound.Play();
		}
		
		
			// Floor, parent and destination contacts do not count as hits.
			if(other.gameObject.name!="flour" && other.gameObject.name!="woodstick parent" && other.gameObject.name!="Destination Point")
			{
				
				
				print("stick collide with " +other.gameObject.name);
				
		
				
				// Counter lives in PlayerPrefs and is never reset here, so it carries over between
				// runs.
				PlayerPrefs.SetInt("wood_counter",PlayerPrefs.GetInt("wood_counter")+1);
				
			
				if(PlayerPrefs.GetInt("wood_counter")>=3)
				{
					print("game over from wood");
					gameplay_manager.gameover_bool=true;
				}
				else
				{
					// After a counted hit this stick stops counting and becomes a solid collider.
					gameObject.GetComponent<woodsticks>().enabled=false;
					gameObject.GetComponent<CapsuleCollider>().isTrigger=false;
					
				}
				
				print("wood counts == " +PlayerPrefs.GetInt("wood_counter"));
				
			}

			
		}
		
	
         
    
	
}
