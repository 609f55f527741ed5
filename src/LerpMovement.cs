/*
 * After startTime reaches startHere seconds, eases the object toward (0, endPosY, 0) as endPosY
 * sinks by bendSpeed per second, speeds up and spins about world z, and removes itself within 0.2
 * of the origin in x and y.
 */
using UnityEngine;

public class LerpMovement : BaseAnim 
{
	public float endPosY;

	public float bendSpeed;
	public float moveSpeed;
	public float acceleration;

	public float startTime;
	public float startHere;

	// Use this for initialization
	void Start () 
	{
		endPosY = 3;

		moveSpeed = 0.01f;
		acceleration = 0.01f;
	}
	
	// Update is called once per frame
	public override void Update () 
	{
		if (startTime <= startHere)
		{
			startTime += Time.deltaTime;
		}


		
		if (startTime >= startHere)
		{
			transform.position = Vector3.Lerp(transform.position, new Vector3(0, endPosY, 0), Time.deltaTime * moveSpeed);

			
			if (endPosY >= 0.0f)
			{
				endPosY -= Time.deltaTime * bendSpeed;
			}
			

			if (transform.position.y >= -5.0f)
			{
				// With acceleration 0.01 at 60 fps, moveSpeed gains about 0.0035 per frame.
				moveSpeed += (Time.deltaTime * acceleration) + (acceleration/3.0f) ;
			}

			if ((transform.position.y <= 0.2) && (transform.position.x <= 0.2) && (transform.position.y >= -0.2) &&(transform.position.x >= -0.2))
			{
				RemoveSelf();
			}

			transform.Rotate(0.0f, 0.0f, moveSpeed * 1.25f, Space.World);


		}

		
	}
}
