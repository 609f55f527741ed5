/*
 * Spins about world z by ZRotate degrees per frame; ZRotate falls 0.002 a second, reversing the
 * spin after 50 seconds.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour 
{
	public float ZRotate = 0.1f;
	protected float rotateSpeed = 0.002f;

	// Use this for initialization
	void Start () 
	{
	
	}

	void Update () 
	{
		ZRotate -= Time.deltaTime * rotateSpeed;
		Debug.Log(ZRotate);
		transform.Rotate(0.0f, 0.0f, ZRotate, Space.World);
	}
}
