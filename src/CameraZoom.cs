using UnityEngine;

public class CameraZoom : MonoBehaviour 
{
	public float FOVfloat=10;
	public float camSpeed=0.8f;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(FOVfloat<=40)
		{
			// Field of view grows by 0.5 percent a frame until it passes 40, so it can end
			// slightly above 40.
			FOVfloat*=1.005f;
		}
		camera.fieldOfView=FOVfloat;
	
		transform.Translate(0,0,camSpeed);
		if(camSpeed>=0.15f)
		{
			// Forward speed drops by 0.02 per frame and stops falling once below 0.15.
			camSpeed-=0.02f;
		}
	}
}
