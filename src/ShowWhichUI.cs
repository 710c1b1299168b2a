/*
 * Keeps one of two child UI trees, UIEnglish or UIChinese, according to
 * GameDate.showEnglishVersion, destroys the other, and activates the kept one.
 */
using UnityEngine;

public class ShowWhichUI : MonoBehaviour {
	private GameObject ui_english;
	private GameObject	ui_chinese;
	void Awake(){
		// Both children must exist under this transform, or the gameObject access fails before any
		// choice is made.
		ui_english = transform.Find ("UIEnglish").gameObject;
		ui_chinese = transform.Find ("UIChinese").gameObject;
		if (GameDate.showEnglishVersion) {
			Destroy (ui_chinese);
			ui_english.SetActive (true);
			// Only the first of loadingPre, UI_playing and UIController found on the kept tree is
			// enabled, checked in that order; if none is present, the tree is only activated.
			if (ui_english.GetComponent<loadingPre> () != null) {
				ui_english.GetComponent<loadingPre> ().enabled = true;
			} else if (ui_english.GetComponent<UI_playing> () != null) {
				ui_english.GetComponent<UI_playing> ().enabled = true;
			} else if (ui_english.GetComponent<UIController> () != null) {
				ui_english.GetComponent<UIController> ().enabled = true;
			}
		} else {
			Destroy (ui_english);
			ui_chinese.SetActive (true);
			if (ui_chinese.GetComponent<loadingPre> () != null) {
				ui_chinese.GetComponent<loadingPre> ().enabled = true;
			} else if (ui_chinese.GetComponent<UI_playing> () != null) {
				ui_chinese.GetComponent<UI_playing> ().enabled = true;
			} else if (ui_chinese.GetComponent<UIController> () != null) {
				ui_chinese.GetComponent<UIController> ().enabled = true;
			}
		}
	}
}
