using UnityEngine;

/// <summary>
/// Numbered prints show callback order in the console.
/// </summary>
public class TestOrder : MonoBehaviour {
	void Awake () {
		print ("11111");
	}
	
	// Use this for initialization
	void Start () {
		print ("2222222");
	}
	
	// Update is called once per frame
	void Update () {
		print ("444444444444444");
	}
	/// <summary>
	/// May run zero or several times per frame, unlike Update.
	/// </summary>
	void FixedUpdate(){
		print ("333333");
	}
	void LateUpdate(){
		print ("555555555555");
	}
}
