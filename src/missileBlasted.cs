/*
 * Activates up to five missile objects in order, the first at once and each later one more than
 * 0.75 s after the previous. It destroys its own object once all of them are gone.
 */
using UnityEngine;

public class missileBlasted : MonoBehaviour 
{

 public GameObject misile1;
public GameObject misile2;
public GameObject misile3;
public GameObject misile4;
public GameObject misile5;
  bool missile1launcehed;
  bool missile2launcehed;
  bool missile3launcehed;
  bool missile4launcehed;
  bool missile5launcehed;
	float timeofgame;
	
	
	
	void Start () 
   {
       timeofgame=0.0f;
	 missile1launcehed=false;
     missile2launcehed=false;
     missile3launcehed=false;
     missile4launcehed=false;
     missile5launcehed=false;
	 
   }
	// Update is called once per frame
	void Update ()
	{ 
  
    timeofgame+=Time.deltaTime;
	Debug.Log(""+ timeofgame);
    if(misile1 && !missile1launcehed)
	  {
		misile1.SetActive(true);
		// Each launch resets the timer, so later checks in the same frame fail and at most one
		// missile fires per frame.
		timeofgame=0;
		missile1launcehed=true;
	  }
   if(misile2 && timeofgame>(0.75f) && !missile2launcehed)
     {
	   misile2.SetActive(true);
		timeofgame=0;
		missile2launcehed=true;
	 }	 
   if(misile3 && timeofgame>(0.75f) && !missile3launcehed)
      {
		  
		  misile3.SetActive(true);
		timeofgame=0;
		missile3launcehed=true; 
	  }
    if(misile4 && timeofgame>(0.75f) && !missile4launcehed)
      {
		   misile4.SetActive(true);
		timeofgame=0;
		missile4launcehed=true;
		}		
	if(misile5 && timeofgame>(0.75f) && !missile5launcehed)	
	   {  
		    misile5.SetActive(true);
		timeofgame=0;
		missile5launcehed=true;
		}
		
	if(timeofgame>2.5f)
     {	
       // A destroyed or unassigned missile tests false, so the launcher waits until every missile
       // is gone before removing itself.
       if(misile5 || misile4 || misile3 || misile2 || misile1)
		   return;
				Destroy(gameObject); 
     }	   
	}
}
