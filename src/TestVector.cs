/*
 * Keeps cube2 one unit along cube1's local right axis and prints each cube's angle from this
 * object's forward.
 */
using UnityEngine;

public class TestVector : MonoBehaviour {
	public GameObject cube1;
	public GameObject cube2;
	private Vector3 targetDir;
	private Vector3 forward ;

	void Start () {
		// Captured once, so later turning of this object does not change the printed angles.
		forward = transform.forward;
		targetDir = cube1.transform.position - transform.position;
		cube2.transform.position = cube1.transform.position + cube1.transform.TransformDirection (Vector3.right) * 1;
	}
	
	void Update () {
		cube2.transform.position = cube1.transform.position + cube1.transform.TransformDirection (Vector3.right) * 1;
		print ("cube1:  "+Vector3.Angle (cube1.transform.position - transform.position, forward));
		print ("cube2:  "+Vector3.Angle (cube2.transform.position - transform.position, forward));
	}
}
