/*
 * Exposes the most recently awakened instance statically, with its direct child named Camera_view
 * cached for other scripts.
 */
using UnityEngine;

public class ViewCamSetUIplaying : MonoBehaviour {
    public static ViewCamSetUIplaying instance;
    public GameObject viewCam;
	// Use this for initialization
	void Awake () {
        instance = this;
        // If no child has that name, Find returns null and this line throws.
        viewCam = transform.Find("Camera_view").gameObject;
	}
}
