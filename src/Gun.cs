using UnityEngine;

/// <summary>
/// The player's gun, reached by name from gpgui: Zoom aims through its camera, Shoot kills the zombie
/// straight ahead.
/// </summary>
public class Gun : MonoBehaviour 
{
	public float normalView = 60.0f;
	public float zoomedView = 20.0f;

	void Start () 
	{
		// Each round counts its own kills; gameOverByZombies shows them as the free-mode score.
		PlayerPrefs.SetInt("KilledZombies",0);
	}

	void Zoom ()
	{
		Camera gunCamera = GetComponent<Camera>();
		gunCamera.fieldOfView = (gunCamera.fieldOfView == zoomedView) ? normalView : zoomedView;
	}

	void Shoot ()
	{
		RaycastHit hit;
		if(Physics.Raycast(transform.position, transform.forward, out hit) && hit.collider.gameObject.tag=="Zombie")
		{
			// Counted before the kill, as Unity destroys the zombie only at the end of the frame.
			bool lastZombie = GameObject.FindGameObjectsWithTag("Zombie").Length==1;
			Destroy(hit.collider.gameObject);
			PlayerPrefs.SetInt("KilledZombies",PlayerPrefs.GetInt("KilledZombies")+1);
			// In mission mode the kill of the last zombie standing wins; playController shows the stats.
			if(PlayerPrefs.GetInt("PlayMode")==0 && lastZombie)
			{
				PlayerPrefs.SetInt("Win",1);
			}
		}
	}
}
