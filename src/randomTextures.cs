/*
 * Gives the zombie a random texture at start and records it in thiszombieColor.
 */
using UnityEngine;

public class randomTextures : MonoBehaviour 
{
  public GameObject zombieForTexture;
  public Texture2D[] textures ;
  
  public Texture thiszombieColor;


	// Use this for initialization
	void Start () 
	{
	 	// Yields 0 to 20, so textures needs at least 21 entries.
	 	int number=Random.Range(0,21);
		thiszombieColor=textures[number];
		
	    zombieForTexture.renderer.material.mainTexture=textures[number];
	}
	
	
	void  Update () 
	{
		   
	}
	
	void setTextureOfDeadZombie(GameObject deadzombie)
	{
		
	}
}
