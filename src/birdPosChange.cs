/*
 * Each frame turns this object toward target and moves it up to 0.4 units closer, so its speed
 * depends on frame rate.
 */
using UnityEngine;

public class birdPosChange : MonoBehaviour {
	public GameObject target;
	private int birdIndex;
	private Animation ani;
	private bool flag_StartCount;
	private float flag_time;
	void Awake () {
		ani = transform.GetComponent<Animation> ();
		// The name after its first four characters must parse as an integer.
		birdIndex = int.Parse (transform.name.Remove (0, 4));
		flag_time = 0f;
		flag_StartCount = false;
	}
	void birdFlyStatic(){
		// Zero speed freezes the fly clip on its current frame; the timer values are reset
		// alongside.
		ani ["fly"].speed = 0f;
		flag_StartCount = true;
		flag_time = 0f;
	}
	void Update () {
		transform.LookAt (target.transform);
		transform.position = Vector3.MoveTowards (transform.position, target.transform.position, 0.4f);
	}
}
