/*
 * Each frame, Update reads the saved Total_Kills count from PlayerPrefs, finds the one band it
 * falls in and sets that band's Animator bool to true through the matching progN property. The
 * properties hold no state of their own; they read and write Animator parameters by name, so the
 * controller must define bools named prog1 to prog10. This code only ever sets flags to true and
 * never clears them.
 */
using UnityEngine;

/// <summary>
/// Sets badge flags on an Animator as saved kill counts pass thresholds.
/// </summary>
public class progress_animation : MonoBehaviour 
{
	
	
	/// <summary>
	/// Each progN property maps straight to the Animator bool of the same name.
	/// </summary>
	public bool prog1
	{
		get
		{
			
			return _animator.GetBool("prog1");
		}
		
		set
		{
			_animator.SetBool("prog1",value);
		}
		
		
	}
	
	
	
	
	
	
	public bool prog9
	{
		get
		{
			
			return _animator.GetBool("prog9");
		}
		
		set
		{
			_animator.SetBool("prog9",value);
		}
		
		
	}
	
	
	
	
	public bool prog10
	{
		get
		{
			
			return _animator.GetBool("prog10");
		}
		
		set
		{
			_animator.SetBool("prog10",value);
		}
		
		
	}
	
	
	
	
	
	public bool prog2
	{
		get
		{
			
			return _animator.GetBool("prog2");
		}
		
		set
		{
			_animator.SetBool("prog2",value);
		}
		
		
	}
	
	
	
	
	public bool prog3
	{
		get
		{
			
			return _animator.GetBool("prog3");
		}
		
		set
		{
			_animator.SetBool("prog3",value);
		}
		
		
	}
	
	public bool prog4
	{
		get
		{
			
			return _animator.GetBool("prog4");
		}
		
		set
		{
			_animator.SetBool("prog4",value);
		}
		
		
	}
	
	
	
	public bool prog5
	{
		get
		{
			
			return _animator.GetBool("prog5");
		}
		
		set
		{
			_animator.SetBool("prog5",value);
		}
		
		
	}
	
	public bool prog6
	{
		get
		{
			
			return _animator.GetBool("prog6");
		}
		
		set
		{
			_animator.SetBool("prog6",value);
		}
		
		
	}
	
	
	public bool prog7
	{
		get
		{
			
			return _animator.GetBool("prog7");
		}
		
		set
		{
			_animator.SetBool("prog7",value);
		}
		
		
	}
	
	
	public bool prog8
	{
		get
		{
			
			return _animator.GetBool("prog8");
		}
		
		set
		{
			_animator.SetBool("prog8",value);
		}
		
		
	}
	
	/// <summary>
	/// Fetched once in Start from this GameObject; every progN getter and setter goes through it.
	/// </summary>
	Animator _animator;
	
	
	// Use this for initialization
	void Start () 
	{
		// Properties throw if used before Start assigns the Animator.
		_animator=GetComponent<Animator>();
		
				
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Every band reads Total_Kills; only one badge flag is set per frame.
		if(PlayerPrefs.GetInt("Total_Kills")>=10 && PlayerPrefs.GetInt("Total_Kills")<=15)
		{

			// With 12 kills this band matches and only prog1 is set; below 10 kills no band
			// matches and nothing changes.
			prog1=true;
			

			
		}
		
		
		
		
		else if(PlayerPrefs.GetInt("Total_Kills")>15 && PlayerPrefs.GetInt("Total_Kills")<=25) 
		{
			
			prog2=true;
			
		}
		
		else if(PlayerPrefs.GetInt("Total_Kills")>25 && PlayerPrefs.GetInt("Total_Kills")<=35) 
		{
			
			prog3=true;
			
		}
			
		else if(PlayerPrefs.GetInt("Total_Kills")>35 && PlayerPrefs.GetInt("Total_Kills")<=45)
		{
			
			prog4=true;
			
		}
		
		
		else if(PlayerPrefs.GetInt("Total_Kills")>45 && PlayerPrefs.GetInt("Total_Kills")<=55)
		{
			
			prog5=true;
			
		}
		
		
		else if(PlayerPrefs.GetInt("Total_Kills")>55 && PlayerPrefs.GetInt("Total_Kills")<=60)
		{
			
			// Bands narrow here to five kills: 56 through 60 sets prog6, and 61 through 65 sets
			// prog7.
			prog6=true;
			
		}
		
		
		else if(PlayerPrefs.GetInt("Total_Kills")>60 && PlayerPrefs.GetInt("Total_Kills")<=65)
		{
			
			prog7=true;
			
		}
		
		else if(PlayerPrefs.GetInt("Total_Kills")>65 && PlayerPrefs.GetInt("Total_Kills")<=90)
		{
			
			// This band is the widest, covering 66 through 90 kills.
			prog8=true;
			
		}
		
		else if(PlayerPrefs.GetInt("Total_Kills")>90 && PlayerPrefs.GetInt("Total_Kills")<=110)
		{
			
			prog9=true;
			
		}
		
		else if(PlayerPrefs.GetInt("Total_Kills")>110)
		{
			// Past 110 kills the string comparison is exact and case-sensitive, so only the value
			// True unlocks prog10; any other value leaves every flag unchanged that frame.
			if(PlayerPrefs.GetString("Level6Cleared")=="True")
			{
			prog10=true;
		}
		}
		
	}
}
