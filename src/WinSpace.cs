/*
 * Marks the goal space. CheckWin counts the non-null pieces, and when exactly one remains and its
 * location equals this space's, it starts the level's win animation once, guarded by HasWon.
 * RemoveAnim reuses the base bounce with its own amount and speed and records a target 100 units
 * down. While isFalling is set, Update eases the space toward that target.
 */
using UnityEngine;

public class WinSpace : BaseSpace {
	
	protected Vector3 removedFinalPos;
	protected float removedY = -100;
	protected float removeBounceAmount = 1.3f;
	protected float removeBounceSpeed = 2.0f;
	protected float removeFallSpeed = 0.15f;
	
	public bool HasWon = false;

	public override void Start () {
		base.Start();
		isWin = true;
	}
	
	public override void Update () {
		base.Update();
		if(isFalling) {
			// Lerp with t = deltaTime * 0.15 closes only a small fraction of the gap each frame,
			// so the fall slows as the space nears y = -100.
			transform.position = Vector3.Lerp(transform.position, removedFinalPos, Time.deltaTime * removeFallSpeed);
		}
	}
	
	public override void CheckWin(GameObject[,] listOfPieces) {

		int numOfPiece = 0;
		GameObject foundPiece = null;
		foreach(GameObject thisPiece in listOfPieces) {
			if(thisPiece != null)
			{
				numOfPiece += 1;
				foundPiece = thisPiece;
			}
		}

		if (numOfPiece == 1 && foundPiece != null)
			if (location == foundPiece.GetComponent<BasePiece> ().location)
				if (!HasWon) 
				{
					LH.StartWinAnimation();
					Debug.Log ("YOU WIN THIS TIME");
					HasWon = true;
				}
	}
	
	public override void RemoveAnim(GameObject winSpace = null)
	{
		// The bounce settles back at the current position. removedFinalPos keeps x and z and swaps
		// in removedY for the later fall.
		finalPos = transform.position;
		bounceAmount = removeBounceAmount;
		bounceSpeed = removeBounceSpeed;
		isRemoving = true;
		removedFinalPos = new Vector3(transform.position.x, removedY, transform.position.z);
		StartCoroutine("DoBounce");
	}
}
