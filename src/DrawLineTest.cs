/*
 * Debug helper that logs the renderer's z size once, draws a ray along the object's right axis
 * each frame, and steers the main camera.
 */
using UnityEngine;

public class DrawLineTest : MonoBehaviour {
	private GameObject testCube;
	private Vector3 dir;
	void Start () {
		print (transform.GetComponent<Renderer> ().bounds.size.z);
	}
	void Update () {
		Debug.DrawRay (transform.position, transform.right * 2);
		// On the first frame, spawns a 0.1-scale cube 1.5 ahead and 0.2 right, and moves the
		// camera onto it; later frames aim the camera at a point 0.8 ahead and 0.3 right.
		if (testCube == null) {
			testCube = GameObject.CreatePrimitive (PrimitiveType.Cube);
			testCube.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
			testCube.transform.position = transform.position +  transform.forward * 1.5f + transform.right * 0.2f;
			Camera.main.transform.position = testCube.transform.position;
		} else {	
			dir = transform.position + transform.forward * 0.8f + transform.up * 0 + transform.right * 0.3f;
			Camera.main.transform.rotation = Quaternion.LookRotation (dir - Camera.main.transform.position);
		}
	}
}
