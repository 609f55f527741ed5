using UnityEngine;

/// <summary>
/// Sits on the main camera: its place for the main menu and the end cinematic.
/// </summary>
public class CameraHandler : MonoBehaviour {

	// Distance from the camera to the board's plane.
	public float cameraDepth;
	
	protected Vector3 introPosition;
	protected float introFieldOfView;
	
	void Awake () {
		introPosition = transform.position;
		introFieldOfView = camera.fieldOfView;
		cameraDepth = Mathf.Abs(introPosition.z);
	}
	
	public void SetCamAtIntroPosition () {
		CameraZoom zoom = GetComponent<CameraZoom>();
		if (zoom != null) {
			Destroy(zoom);
		}
		transform.position = introPosition;
		camera.fieldOfView = introFieldOfView;
	}
	
	public void StartEndCinematic () {
		if (GetComponent<CameraZoom>() == null) {
			gameObject.AddComponent<CameraZoom>();
		}
	}
}
