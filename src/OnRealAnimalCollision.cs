/*
 * Reacts to an arrow entering a real animal's body-part trigger. It pins the arrow to the part,
 * shakes the camera, tells the parent animal's animation script that it was shot, and shows a
 * bleeding effect. Which script is told depends on GameDate.bonusType, and where the arrow is
 * placed depends on the part's tag. KillSurvivalRealAnimals decrements the live counter for the
 * current bonus type and destroys the whole root object.
 */
using UnityEngine;
using DG.Tweening;


public class OnRealAnimalCollision : MonoBehaviour
{
    private bool isAlive = true;


	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider collision)
    {
        // isAlive belongs to this component, so each trigger collider handles only its first arrow
        // and ignores later ones.
        if (isAlive)
        {
            isAlive = false;
        }
        else
        {
            return;
        }


        collision.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;


        collision.transform.GetComponent<Arrow>().hide();


        CameraController.instance.remberPos();
        // Unlike the paper target, this code shakes the camera only when challenge mode is off.
        if (!GameController.instance.flag_challengeModeOn)
        {
            CameraController.instance.shakeCameraNormalLevel();
        }




        //Stop moving
        if(GameDate.bonusType == GameDate.BonusType.RealStag)
        {
            // Each shot method checks isDead itself, so hits on several parts of one animal kill
            // it only once.
            GetComponentInParent<RealStagAnimation>().RealStagIsShot();
        }
        else if (GameDate.bonusType == GameDate.BonusType.AlbinoStag)
        {
            GetComponentInParent<AlbinoStagAnimation>().AlbinoStagIsShot();
        }
        else if (GameDate.bonusType == GameDate.BonusType.WalkingBear)
        {
            GetComponentInParent<WalkingBearAnimation>().WalkingBearIsShot();
        }
        else if (GameDate.bonusType == GameDate.BonusType.WalkingCheetah)
        {
            GetComponentInParent<WalkingCheetahAnimation>().WalkingCheetahIsShot();
        }
        else if (GameDate.bonusType == GameDate.BonusType.AttackingBear)
        {
            GetComponentInParent<AttackingBearAnimation>().AttackingBearIsShot();
        }



        // The arrow becomes a child of the hit part, so the local positions set below are relative
        // to that part and the arrow moves with it.
        collision.transform.parent = this.gameObject.transform;



        if (gameObject.tag == "AnimalHead" || gameObject.tag == "AnimalNeck1")
        {
            Debug.Log("Shot on head");
            Vector3 target = Vector3.forward;
            float angle = Vector3.Angle(target, transform.forward);

            // The angle compares the part's facing with world forward. Under 90 degrees, the arrow
            // sits at local z -0.9 with no turn. Otherwise it sits at +0.9, turned 180 degrees
            // about y.
            if (angle < 90)
            {
                collision.transform.localPosition = new Vector3(0,0,-0.9f);
                collision.transform.localEulerAngles = new Vector3(0,0,0);
            }
            else
            {
                collision.transform.localPosition = new Vector3(0, 0, 0.9f);
                collision.transform.localEulerAngles = new Vector3(0,180,0);
            }



        }
        else if (gameObject.tag == "AnimalBody" || gameObject.tag == "AnimalNeck0")
        {
            Debug.Log("Shot on body");


            //为了防止射线穿透身体中间的缝隙，Vector2的值要控制在±BoxCollider.Bounds内部
            if (GameDate.bonusType == GameDate.BonusType.RealStag)
            {
                // For example, with a bounds extent of 0.5 on x and a hit at local x = 0.8, the
                // arrow moves to x = 0.5 and is then set 0.9 back along local z.
                float clampVal_X = Mathf.Clamp(collision.transform.localPosition.x, -GetComponent<BoxCollider>().bounds.extents.x, GetComponent<BoxCollider>().bounds.extents.x);
                float clampVal_Y = Mathf.Clamp(collision.transform.localPosition.y, -GetComponent<BoxCollider>().bounds.extents.y, GetComponent<BoxCollider>().bounds.extents.y);
                collision.transform.localPosition = new Vector3(clampVal_X, clampVal_Y, 0) +
                    -0.9f * Vector3.forward;
            }
            else
            {
                collision.transform.localPosition = new Vector3(collision.transform.localPosition.x, collision.transform.localPosition.y, 0) +
                    -0.9f * Vector3.forward;
            }
        }
        if (gameObject.tag == "WalkingCheetah")
        {
            collision.transform.localPosition = new Vector3(collision.transform.localPosition.x, collision.transform.localPosition.y, 0) +
             -0.07f * Vector3.forward;
        }

        // For this tag the -0.9 offset is applied in world space, not local space.
        if (gameObject.tag == "AttackingBear")
        {
            collision.transform.position += new Vector3(0, 0, -0.9f);
            Debug.Log(gameObject.name);
        }
        



        // This runs last, after the arrow's parent and position are settled, so the bleeding
        // effect appears where the arrow finally sits.
        collision.transform.GetComponent<Arrow>().ShowBleedingEffect();
    }




    private void KillSurvivalRealAnimals()
    {
        if (GameDate.bonusType == GameDate.BonusType.RealStag)
        {
            Debug.Log(GameDate.realStagNum);
            GameDate.realStagNum -= 1;
            Destroy(transform.root.gameObject);
        }
        if (GameDate.bonusType == GameDate.BonusType.AlbinoStag)
        {
            GameDate.albinoStagNum -= 1;
            Destroy(transform.root.gameObject);
        }
        if (GameDate.bonusType == GameDate.BonusType.WalkingBear)
        {
            GameDate.walkingBearNum -= 1;
            Destroy(transform.root.gameObject);
        }
        if (GameDate.bonusType == GameDate.BonusType.WalkingCheetah)
        {
            GameDate.walkingCheetahNum -= 1;
            Destroy(transform.root.gameObject);
        }
        if (GameDate.bonusType == GameDate.BonusType.AttackingBear)
        {
            GameDate.attackingBearNum -= 1;
            Destroy(transform.root.gameObject);
        }
    }
}
