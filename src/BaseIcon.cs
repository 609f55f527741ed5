/*
 * Sets an icon and its direct children to draw on the "Icons" sorting layer and scales any
 * particle start size by the current level's size factor. Each frame it then pins the icon to the
 * mouse cursor, shifted by a screen-space offset.
 */
using UnityEngine;

public class BaseIcon : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		baseLevel = GameObject.Find("CurrentLevel").GetComponent<BaseLevel>();		
		
	    if (gameObject.renderer != null)
		{		
		    gameObject.renderer.sortingLayerName = "Icons";	
		}
		
		if (gameObject.particleSystem)
		{
			gameObject.particleSystem.startSize = gameObject.particleSystem.startSize * baseLevel.listOfSizes[(int)baseLevel.currentSize];
		}	
		
		// Iterate through all children
		foreach (Transform child in transform)
		{
		  if (child.gameObject.renderer != null)
			{
		      child.gameObject.renderer.sortingLayerName = "Icons";	
			}
		  
		  if (child.particleSystem)
			{
				child.particleSystem.startSize = child.particleSystem.startSize * baseLevel.listOfSizes[(int)baseLevel.currentSize];
			}
		}
	}
	
    // Variables
	
    private BaseLevel baseLevel; // The reference to the base level
	
	public float xOffset = 30f;
	public float yOffset = 35f;
	
	// Update is called once per frame
	void Update () 
	{
			Vector3 ScreenSpace = Input.mousePosition;
			// z is the distance in front of the camera used by ScreenToWorldPoint; with the
			// default offsets, a cursor at (100, 200) becomes screen point (130, 235, 1).
			ScreenSpace.z = 1;
			
			ScreenSpace.x += xOffset;
			ScreenSpace.y += yOffset;
			
            transform.position = Camera.main.ScreenToWorldPoint(ScreenSpace); 
	}
}
