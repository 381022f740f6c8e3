using UnityEngine;

/// <summary>
/// Puts normal speed back two seconds after start and sets it again every frame after that, undoing
/// any pause.
/// </summary>
public class resumrTime : MonoBehaviour 
{
   float time;
	// Use this for initialization
	void Start () 
	{
	time=0.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{   time+=Time.deltaTime;
		if(time>2.0f)
		{
			Time.timeScale=1.0f;
		
		}
	
	}
}
