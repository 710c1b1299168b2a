/*
 * Receives animation events on the player model and relays them to the PlayerAnimationCtroller
 * found by object name in Awake.
 */
using UnityEngine;

public class PlayerAnimationEvent : MonoBehaviour {
	private PlayerAnimationCtroller controller;

	void Awake(){
		controller = GameObject.Find ("PlayerAnimationCtroller").GetComponent<PlayerAnimationCtroller> ();
	}
	public void ChallengeScoreModeShowArrow(){
		// Uses the static instance rather than the cached controller.
		PlayerAnimationCtroller.instance.ChallengeScoreModeShowArrow ();

	}

	public void OnShejianPossFinished(){
		Debug.Log ("触发了shejianposs结束动画事件");
		controller.OnShejianFinished ();
	}
}
