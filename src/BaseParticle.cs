using UnityEngine;

/// <summary>
/// Same layering and particle scaling as the broken and icon effects, on the "Particles" layer,
/// with no transform scaling.
/// </summary>
public class BaseParticle : MonoBehaviour {

    // Variables
	
    private BaseLevel baseLevel; // The reference to the base level
	
	// Use this for initialization
	void Start () 
	{
		baseLevel = GameObject.Find("CurrentLevel").GetComponent<BaseLevel>();
		// Deal with the parent first
		if (gameObject.renderer != null)
		{
            gameObject.renderer.sortingLayerName = "Particles";	
		}
		
		if (gameObject.particleSystem)
		{
			gameObject.particleSystem.startSize = gameObject.particleSystem.startSize * baseLevel.listOfSizes[(int)baseLevel.currentSize];
		}
		
		// Iterate through all children after we've set the parent
		foreach (Transform child in transform)
		{ 
		    if (child.gameObject.renderer != null)
			{
				child.gameObject.renderer.sortingLayerName = "Particles";	
			}
		  
		    // Check to see if the current child has a particle to resize
			if (child.particleSystem)
			{
				child.particleSystem.startSize = child.particleSystem.startSize * baseLevel.listOfSizes[(int)baseLevel.currentSize];
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
