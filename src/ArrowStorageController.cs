using UnityEngine;

/// <summary>
/// Arrow storage controller.
/// </summary>
public class ArrowStorageController : MonoBehaviour {

	/// <summary>
	/// Destroy is deferred to the end of the frame, so childCount and indices stay stable while
	/// this loop runs.
	/// </summary>
	public void reset () {
		for (int i=0; i<transform.childCount; i++) {
			Destroy (transform.GetChild (i).gameObject);
		}
	}
}
