/*
 * Relays this object's OnClick message to UIController.instance.closeTutorialOverDialoge.
 */
using UnityEngine;

public class Closedialoge : MonoBehaviour {

	void OnClick(){
		UIController.instance.closeTutorialOverDialoge ();
	}
}
