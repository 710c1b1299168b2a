/*
 * Prints a message each time this component becomes enabled.
 */
using UnityEngine;

public class ceshiEnable : MonoBehaviour {
	void Start(){
	}
	void Update(){
	}

	void OnEnable(){
		print ("enable  is  true");
	}
}
