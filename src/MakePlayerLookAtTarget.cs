using UnityEngine;

public class MakePlayerLookAtTarget : MonoBehaviour {

    public Transform target;
    public Transform player;
    public Vector3 offset = new Vector3(0,0,0);

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        
        // Unity's null check skips this while either transform is unassigned or destroyed.
        if (target && player)
        {
            player.LookAt(target.position + offset);
        } 
	}
}
