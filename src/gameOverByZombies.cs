/*
 * Ends a run when a collider tagged as the player's head, chest or leg enters this trigger. It
 * freezes time, spawns a blood splash and writes a "lose" code to PlayerPrefs, which
 * playController.Update polls. Mission mode (PlayMode 0) writes 1. Other modes update the score
 * labels and stored high score first, then write 2.
 */
using UnityEngine;

public class gameOverByZombies : MonoBehaviour 
{	
	
	public GameObject splashOfBlood;
	public GameObject endFreeKillZombies;
	public Transform positionPlace;
	public  UILabel HighScore;
	public  UILabel CurrentScore;
	public float timeofsplash;
	// Use this for initialization
	void  Start () 
	{
	
	}
	
	// Update is called once per frame
	void  Update () 
	{
	
	  
	}
	
	void OnTriggerEnter(Collider other)
	{  
		Debug.Log("coliding with player"+ other.gameObject.tag);
		timeofsplash+=Time.deltaTime;
		if(PlayerPrefs.GetInt("lose")==1 || PlayerPrefs.GetInt("lose")==1)
		{
			if(timeofsplash>1)
			{
				Time.timeScale=0.0f;	
			}	
		}
		if(other.gameObject.tag=="PlayerHead" || other.gameObject.tag=="PlayerChest" || other.gameObject.tag=="PlayerLeg")
		{
			Time.timeScale=0.0f;	
			GameObject bloodSplash=(GameObject)Instantiate(splashOfBlood,positionPlace.position,Quaternion.identity);
			bloodSplash.SetActive(true);
			
			if(PlayerPrefs.GetInt("PlayMode")==0)
			{
				timeofsplash=0.0f;
				
				PlayerPrefs.SetInt("lose",1);
				
				
			}
			else
			{
				if(PlayerPrefs.GetInt("HighestScore")>PlayerPrefs.GetInt("KilledZombies"))
				{  
					// Shown scores are kills times 15, so 4 kills reads "   60".
					CurrentScore.text="   "+PlayerPrefs.GetInt("KilledZombies")*15;
					 HighScore.text="   "+PlayerPrefs.GetInt("HighestScore")*15;	
				}
				else
				{ 
					// Also reached on a tie, so the stored high score becomes the kill count
					// whenever that count is equal or greater.
					PlayerPrefs.SetInt("HighestScore",PlayerPrefs.GetInt("KilledZombies"));
					CurrentScore.text="   "+PlayerPrefs.GetInt("KilledZombies")*15;
					HighScore.text=string.Empty+PlayerPrefs.GetInt("HighestScore")*15;	
				}
				timeofsplash=0.0f;
				
				PlayerPrefs.SetInt("lose",2);
				
				
				
			}
		
		}
		else
		{
			
		}
		
	}
	
}
