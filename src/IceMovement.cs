/*
 * Moves the object round a looping four-leg path in the local x-y plane; turnTime counts down from
 * 400 by one for each branch taken per frame and resets at zero, so leg length varies with frame
 * rate.
 */
using UnityEngine;

public class IceMovement : MonoBehaviour 
{


	public float speed = 1.0f;
	public float turnTime = 400.0f;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{


		if (turnTime >= 300.0f)
		{
			float xStep = Time.smoothDeltaTime * speed;
			float yStep = Time.smoothDeltaTime * speed;

			transform.Translate(xStep ,yStep ,0.0f, Space.Self);

			turnTime -= 1;
			

		}

		if ((turnTime >= 200.0f) && (turnTime <= 340.0f))
		{


			float xStep = Time.smoothDeltaTime * -speed;
			float yStep = Time.smoothDeltaTime * speed;

			transform.Translate(xStep ,yStep ,0.0f, Space.Self);


			turnTime -= 1;
			


		}

		if ((turnTime >= 100.0f) && (turnTime <= 240.0f))
		{


			float xStep = Time.smoothDeltaTime * -speed;
			float yStep = Time.smoothDeltaTime * -speed;

			transform.Translate(xStep ,yStep ,0.0f, Space.Self);

			turnTime -= 1;
			


		}

		if ((turnTime >= 0.0f) && (turnTime <= 140.0f))
		{


			float xStep = Time.smoothDeltaTime * speed;
			float yStep = Time.smoothDeltaTime * -speed;

			transform.Translate(xStep ,yStep ,0.0f, Space.Self);


			turnTime -= 1;
			


		}

		// Overlaps the 0 to 140 branch, so near the end both run each frame: y steps cancel, x
		// doubles, and turnTime falls by two.
		if ((turnTime >= 0.0f) && (turnTime <= 40.0f))
		{


			float xStep = Time.smoothDeltaTime * speed;
			float yStep = Time.smoothDeltaTime * speed;

			transform.Translate(xStep ,yStep ,0.0f, Space.Self);

			turnTime -= 1;
			


		}

		if (turnTime <= 0.0f)
		{
			turnTime = 400.0f;
		}

	}
}
