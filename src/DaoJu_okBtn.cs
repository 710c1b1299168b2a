/*
 * Passes a click to UIController.instance.okBtnClick to handle.
 */
using UnityEngine;

public class DaoJu_okBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.okBtnClick();
    }
}
