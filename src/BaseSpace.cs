using UnityEngine;
using System.Collections;

/// <summary>
/// A board tile. location is (row, column), as the pieces read the grids: [location.y, location.x].
/// </summary>
public class BaseSpace : MonoBehaviour {

	public Vector2 location;
	public bool isBlock = false;
	public bool isWin = false;
	public bool isTurn = false;
	public LevelHandler LH;
	
	// The bounce of DoBounce: up by bounceAmount at bounceSpeed, back to finalPos.
	protected Vector3 finalPos;
	protected float bounceAmount;
	protected float bounceSpeed;
	protected bool isRemoving = false;
	protected bool isFalling = false;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	/// <summary>
	/// In the win animation the space glides to the win space and is gone within the level
	/// handler's normalSpaceAnimTime.
	/// </summary>
	public virtual void RemoveAnim (GameObject winSpace = null) {
		StartCoroutine(GlideAway(winSpace.transform.position));
	}
	
	IEnumerator GlideAway (Vector3 target) {
		Vector3 start = transform.position;
		target.z = start.z;
		float animTime = LH.normalSpaceAnimTime;
		for (float t = Time.deltaTime; t < animTime; t += Time.deltaTime) {
			transform.position = Vector3.Lerp(start, target, t / animTime);
			yield return null;
		}
		Destroy(gameObject);
	}
	
	protected IEnumerator DoBounce () {
		Vector3 top = finalPos + new Vector3(0, bounceAmount, 0);
		while (transform.position != top) {
			transform.position = Vector3.MoveTowards(transform.position, top, bounceSpeed * Time.deltaTime);
			yield return null;
		}
		while (transform.position != finalPos) {
			transform.position = Vector3.MoveTowards(transform.position, finalPos, bounceSpeed * Time.deltaTime);
			yield return null;
		}
		if (isRemoving) {
			isFalling = true;
		}
	}
	
	public virtual void CheckWin (GameObject[,] listOfPieces) {
	}
	
	public virtual GameObject TurnPiece (GameObject pieceToChange, ref GameObject[,] listOfPieces) {
		return pieceToChange;
	}
}
