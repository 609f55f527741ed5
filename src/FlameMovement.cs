/*
 * Moves the object round a looping four-leg path in the local x-z plane; turnTime counts down from
 * 400 by one for each branch run per frame and resets at zero, so leg length depends on frame rate
 * while step size uses smoothDeltaTime.
 */
using UnityEngine;

public class FlameMovement : MonoBehaviour 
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
			float zStep = Time.smoothDeltaTime * speed;

			transform.Translate(xStep ,0.0f ,zStep, Space.Self);


			turnTime -= 1;
			

		}

		// Ranges overlap, so for turnTime 300 to 340 this and the first branch both run in one
		// frame: x steps cancel, z doubles, and turnTime drops by two.
		if ((turnTime >= 200.0f) && (turnTime <= 340.0f))
		{


			float xStep = Time.smoothDeltaTime * -speed;
			float zStep = Time.smoothDeltaTime * speed;

			transform.Translate(xStep ,0.0f ,zStep, Space.Self);


			turnTime -= 1;
			


		}

		if ((turnTime >= 100.0f) && (turnTime <= 240.0f))
		{


			float xStep = Time.smoothDeltaTime * -speed;
			float zStep = Time.smoothDeltaTime * -speed;

			transform.Translate(xStep ,0.0f ,zStep, Space.Self);

			turnTime -= 1;
			


		}

		if ((turnTime >= 0.0f) && (turnTime <= 140.0f))
		{


			float xStep = Time.smoothDeltaTime * speed;
			float zStep = Time.smoothDeltaTime * -speed;

			transform.Translate(xStep ,0.0f ,zStep, Space.Self);


			turnTime -= 1;
			


		}

		if ((turnTime >= 0.0f) && (turnTime <= 40.0f))
		{


			float xStep = Time.smoothDeltaTime * speed;
			float zStep = Time.smoothDeltaTime * speed;

			transform.Translate(xStep ,0.0f ,zStep, Space.Self);

			turnTime -= 1;
			


		}

		if (turnTime <= 0.0f)
		{
			turnTime = 400.0f;
		}

	}
}
