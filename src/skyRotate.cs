/*
 * Scrolls this renderer's main texture sideways by 0.00005 per frame, in the direction set by
 * speed.
 */
using UnityEngine;

public class skyRotate : MonoBehaviour {
	private float sceneIndex;
	public float speed = 1.0f;
	private Material mat;
	private Vector2 mainTextureOffset;
	private Vector2 offset;
	void Start () {
		// Takes the grandparent's name after five characters; index 1 scrolls the opposite way,
		// with speed -1.
		sceneIndex = int.Parse (transform.parent.parent.name.Remove (0, 5));
		if (sceneIndex != 1) {
			speed = 1.0f;
		} else {
			speed = -1.0f;
		}
		// Reading material gives this renderer its own material instance, so the offset changes
		// only this object.
		mat = GetComponent <Renderer>().material;      
		offset = new Vector2 (0, 0);
		mat.SetTextureOffset ("_MainTex", offset);
	}
	
	void Update () { 
		offset += new Vector2(0.00005f*speed, 0);  
		mat.SetTextureOffset ("_MainTex", offset);
	}
}
