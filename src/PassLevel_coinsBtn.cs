/*
 * Passes a click to UIController.instance.choose_jinbiBtnClick to handle.
 */
using UnityEngine;

public class PassLevel_coinsBtn : MonoBehaviour {

	void OnClick()
    {
        UIController.instance.choose_jinbiBtnClick();
    }
}
