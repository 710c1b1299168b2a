/*
 * Once the zhanshiposs clip stops playing, switches to zhanshihuxi on loop; clearing the flag
 * keeps the switch from repeating every frame.
 */
using UnityEngine;

public class RoleAnimationChange : MonoBehaviour {
	private bool flag_ChangeNextAnimationClip;

	void Awake () {
		flag_ChangeNextAnimationClip = true;
	}
	void Update () {
		if (flag_ChangeNextAnimationClip && !transform.GetComponent<Animation> ().IsPlaying ("zhanshiposs")) {
			transform.GetComponent<Animation>()["zhanshihuxi"].wrapMode = WrapMode.Loop;
			transform.GetComponent<Animation>().Play("zhanshihuxi");
			flag_ChangeNextAnimationClip = false;
		}
	}
}
