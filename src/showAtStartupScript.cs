/*
 * Shows and toggles the ShowAtStartUp pref with a checkbox, whose background object is visible
 * exactly when the pref is 1.
 */
using UnityEngine;

public class showAtStartupScript : MonoBehaviour 
{
 public GameObject checkButton;
	public GameObject checkButtonBackground;
	// Use this for initialization
	void Start () 
	{ 
		
		if(PlayerPrefs.GetInt("ShowAtStartUp")==1)
		{NGUITools.SetActive(checkButtonBackground,true);
		}
		else
		{
			NGUITools.SetActive(checkButtonBackground,false);
		}
		
		
		UIEventListener.Get(checkButton).onClick+=MyClick;
		
	}
	
	
	void  MyClick(GameObject go)
	{
		if(go.gameObject.name == checkButton.name)
		{
			// Flips the pref between 1 and 0 and keeps the checkbox in step; any value other than
			// 1 counts as off and becomes 1.
			if(PlayerPrefs.GetInt("ShowAtStartUp")==1)
			{
				NGUITools.SetActive(checkButtonBackground,false);
			PlayerPrefs.SetInt("ShowAtStartUp",0);
			}
			else
			{   NGUITools.SetActive(checkButtonBackground,true);
			 PlayerPrefs.SetInt("ShowAtStartUp",1);
			}
		}	
	}
	
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
