/*
 * Passes a click to UIController.instance.goldLevel_nextLeveLBtnClick to handle.
 */
using UnityEngine;

public class GoldLevel_nextLevelBtn : MonoBehaviour {

	
	void OnClick()
    {
        UIController.instance.goldLevel_nextLeveLBtnClick();
    }
}
