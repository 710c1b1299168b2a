/*
 * Passes a click to UIController.instance.daoju_BlackbgClick to handle.
 */
using UnityEngine;

public class blackbgBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.daoju_BlackbgClick();
    }
}
