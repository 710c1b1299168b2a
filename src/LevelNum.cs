using UnityEngine;

/// <summary>
/// Runs in edit mode as well, although Start is empty.
/// </summary>
[ExecuteInEditMode]
public class LevelNum : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
}
