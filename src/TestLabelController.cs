/*
 * Debug overlay: other scripts write the string fields through the static instance, and each frame
 * Update copies them into six labels.
 */
using UnityEngine;

public class TestLabelController : MonoBehaviour {

	public static TestLabelController instance;
	public string focus;
	public string touchCount;
	public string playerstate;
	public string animationclip;
	public string flySpeed;
	public string currentPos;
	public string camPos;
	public UILabel Label1;
	public UILabel Label2;
	public UILabel Label3;
	public UILabel Label4;
	public UILabel Label5;
	public UILabel Label6;
	void Start () {
		// The instance stays null until Start runs, so earlier writes through it fail.
		instance = this;
	}
	void Update () {
		Label1.text = focus;
		Label2.text = touchCount;
		Label3.text = playerstate;
		Label4.text = animationclip;
		Label5.text = flySpeed;
		// The sixth label shows both positions, separated by spaces.
		Label6.text = currentPos+ "     " + camPos;

	}
}
