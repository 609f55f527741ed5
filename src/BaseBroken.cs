using UnityEngine;

/// <summary>
/// Puts a broken-piece effect and its children on the "Broken" sorting layer and scales them to the
/// level's current size.
/// </summary>
public class BaseBroken : MonoBehaviour {

    // Variables	    
    private BaseLevel baseLevel; // The reference to the base level
	
	// Use this for initialization
	void Start () 
	{
		// Requires an object named "CurrentLevel" with a BaseLevel component to exist when this
		// effect starts.
		baseLevel = GameObject.Find("CurrentLevel").GetComponent<BaseLevel>();
		// Deal with the parent first
		if (gameObject.renderer != null)
		{
            gameObject.renderer.sortingLayerName = "Broken";	
		}
	
		// Example: a size factor of 0.5 halves the scale. Only the parent and children that have
		// renderers are rescaled.
		transform.localScale = transform.localScale * baseLevel.listOfSizes[(int)baseLevel.currentSize];
	
		if (gameObject.particleSystem)
		{
			gameObject.particleSystem.startSize = gameObject.particleSystem.startSize * baseLevel.listOfSizes[(int)baseLevel.currentSize];
		}
		
		// Iterate through all children after we've set the parent
		foreach (Transform child in transform)
		{ 
		    if (child.gameObject.renderer != null)
			{
				child.gameObject.transform.localScale = child.gameObject.transform.localScale * baseLevel.listOfSizes[(int)baseLevel.currentSize];
				child.gameObject.renderer.sortingLayerName = "Broken";	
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
