/*
 * Lets the player drag physics objects with the left mouse button. A click ray-casts into the
 * scene and grabs a non-kinematic rigidbody, and each frame the button is held moves it to the
 * cursor at the depth where it was grabbed. Release puts back its rotation freeze.
 */
using UnityEngine;

public class AddForce : MonoBehaviour
{
	Vector3 delta;
	Rigidbody rb;
	Transform trDrag;
	bool dragging = false;
	bool wasFrozen;
	float zDist;
	
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.rigidbody != null)
				{
					if (!hit.rigidbody.isKinematic)
					{
						dragging = true;
						rb = hit.rigidbody;
						trDrag = hit.collider.gameObject.transform;
						// Offset from the hit point to the object, added back each frame so that
						// the grabbed point, not the object's centre, follows the cursor.
						delta = trDrag.position - hit.point;
						// Depth is measured only along world z and is passed to ScreenToWorldPoint
						// as the cursor's distance.
						zDist = Mathf.Abs(Camera.main.transform.position.z - hit.point.z);
						wasFrozen = rb.freezeRotation;
						rb.freezeRotation = true;
					}
				}
			}
		}
		if (Input.GetMouseButton(0) && dragging)
		{
			Vector3 target = new Vector3(Input.mousePosition.x, Input.mousePosition.y, zDist);
			target = Camera.main.ScreenToWorldPoint(target);
			rb.MovePosition( target + delta );
		}
		if (Input.GetMouseButtonUp(0))
		{
			if (dragging) rb.freezeRotation = wasFrozen;
			dragging = false;
		}
	}
}
