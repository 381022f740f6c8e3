/*
 * Forwards taps on the aim and shoot buttons by SendMessage to the Gun component on Guns, calling
 * Zoom or Shoot.
 */
using UnityEngine;

public class gpgui : MonoBehaviour {	
	public UIButton btnAim;
	public UIButton btnShoot;
	public GameObject Guns;
	public UILabel msgsent;
	void Start()
	{
    Resources.UnloadUnusedAssets();

		UIEventListener.Get(btnAim.gameObject).onClick+=myClick;
		UIEventListener.Get(btnShoot.gameObject).onClick+=myClick;
	
	}
	void myClick(GameObject btn)
	{		
		
		// Buttons are told apart by name, so the two must differ.
		if(btn.name == btnAim.name)
		{
			Guns.gameObject.GetComponent("Gun").SendMessage("Zoom");
		}
		else if (btn.name == btnShoot.name)
		{
			Guns.gameObject.GetComponent("Gun").SendMessage("Shoot");
		}
		
	}
	
	void Update()
	{
	       
	}
}
