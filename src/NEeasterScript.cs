using UnityEngine;

public class NEeasterScript : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// Hidden until N and E are held together.
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	

		// Checked every frame, so the picture hides as soon as either key is let go.
		if ((Input.GetKey(KeyCode.N)) && (Input.GetKey(KeyCode.E)))
		{
			renderer.enabled = true;
			
		} else {
			renderer.enabled = false;
			
		}
		
		
	}
}
