/*
 * Loads Scene_UI by name one second after Start.
 */
using UnityEngine;

public class loadingPre : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Invoke("ChangeScene", 1.0f);
    }
    void ChangeScene() {
        Application.LoadLevel("Scene_UI");
    }
}
