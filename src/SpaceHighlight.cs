using UnityEngine;

/// <summary>
/// A highlight that follows its assigned space and destroys itself once that space is gone.
/// </summary>
public class SpaceHighlight : MonoBehaviour {

	public GameObject space;
	
	private BaseLevel baseLevel;
	
	// Use this for initialization
	void Start () {
	
		baseLevel = GameObject.Find("CurrentLevel").GetComponent<BaseLevel>();
		
		if (space != null)
		{
			transform.position = space.transform.position;
		}
		
		//-----------------------------
		// Get the child of the SpaceHighlight which is the actual visual
		foreach (Transform child in transform)
		{
	      	 // The SpaceHighlight
			if (child.gameObject.renderer != null)
			{
	           child.gameObject.renderer.sortingLayerName = "Highlights";
				// Particle sizes are scaled only on children that also have a renderer.
				if (child.particleSystem)
				{
					child.particleSystem.startSize = child.particleSystem.startSize * baseLevel.listOfSizes[(int)baseLevel.currentSize];
				}
			}
				
		//-----------------------		
	  } // End foreach child
	}
	
	// Update is called once per frame
	void Update () 
	{
	   if (space != null)
	   {
		  if (space.transform.position != transform.position)
		  {
		    transform.position = space.transform.position;
		  }
	   }
	   else if (space == null)
	   { 
		   // Lets highlights clean themselves up when the level's spaces are removed.
		   Destroy (gameObject);
	   }
	}
}
