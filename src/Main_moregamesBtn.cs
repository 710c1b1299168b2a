/*
 * OnClick has an empty body, so a click changes no state.
 */
using UnityEngine;

public class Main_moregamesBtn : MonoBehaviour {

	void OnClick()
    {
    }
}
