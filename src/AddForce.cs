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
			Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit h;
			// Only non-kinematic rigidbodies are picked up for dragging.
			if (Physics.Raycast(r, out h))
			{
				if (h.rigidbody != null)
				{
					if (!h.rigidbody.isKinematic)
					{
						dragging = true;
						rb = h.rigidbody;
						trDrag = h.collider.gameObject.transform;
						// The offset keeps the grab point under the cursor instead of snapping the
						// object's centre to it.
						delta = trDrag.position - h.point;
						// Depth from the camera is stored so ScreenToWorldPoint maps the cursor
						// onto the same depth plane.
						zDist = Mathf.Abs(Camera.main.transform.position.z - h.point.z);
						wasFrozen = rb.freezeRotation;
						rb.freezeRotation = true;
					}
				}
			}
		}
		if (Input.GetMouseButton(0) && dragging)
		{
			Vector3 v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, zDist);
			v3 = Camera.main.ScreenToWorldPoint(v3);
			rb.MovePosition( v3 + delta );
		}
		if (Input.GetMouseButtonUp(0))
		{
			if (dragging) rb.freezeRotation = wasFrozen;
			dragging = false;
		}
	}
}
