/*
 * Pins a colliding arrow: it freezes its rotation, hides it, parents it to the current level's
 * model so it moves with that model, then shakes the camera in a way that depends on the mode.
 */
using UnityEngine;

public class BahuanTriggerJudge : MonoBehaviour {
    
    private GameObject modelCenter_Obj;

    private float distance;
	// Use this for initialization
	void Start () {
        modelCenter_Obj = GameController.instance.Model_centerObj;
        
	}
	
    void OnTriggerEnter(Collider other)
    {
    }
    void OnCollisionEnter(Collision collision)
    {
        // The colliding object must carry both a Rigidbody and an Arrow, or these calls throw.
        collision.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
        collision.transform.GetComponent<Arrow>().hide();
        collision.transform.parent = GameController.instance.currentLevel_BahuanModel.transform;
       
        
        CameraController.instance.remberPos();
        if (GameController.instance.flag_challengeModeOn == false)
        {
            CameraController.instance.shakeCameraNormalLevel();
        }
        else
        {
            CameraController.instance.shakeCameraChallengeMode();
        }
       

    }
}
