/*
 * While the shared static is_Rotate is true, orbits this object 3 degrees around center each
 * physics step.
 */
using UnityEngine;

public class MoveSphere : MonoBehaviour {
	public static bool is_Rotate = false;
	public GameObject center;
	void FixedUpdate () {
		if (is_Rotate) {
			transform.RotateAround (center.transform.position, Vector3.back, 3);
			// Resetting rotation makes the orbit change position only.
			transform.rotation = Quaternion.Euler (0, 0, 0);
		} 
	}
}
