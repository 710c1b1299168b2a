/*
 * Plays a cheetah that walks a DOTweenPath and, once shot, awards score after its death clip is
 * nearly over. Awake sets the path delay to zero on both spawn sides. Update watches the
 * Animator's Dead state. WalkingCheetahIsShot pauses the path and triggers Die.
 */
using UnityEngine;
using DG.Tweening;

public class WalkingCheetahAnimation : MonoBehaviour
{
    private Animator anim;


    private bool isDead;
    private bool isDeadAnimFinished;

    void Awake()
    {
        anim = GetComponent<Animator>();

        if (transform.position.x < 0)
        {
            GetComponent<DOTweenPath>().delay = 0;
        }
        else
        {
            GetComponent<DOTweenPath>().delay = 0;
        }
    }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Dead"))
        {
            // This runs once: it awards 40 points, or 4 when IsThisLevelBonusGet() is true, then
            // lowers walkingCheetahNum by one.
            if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.97f && !isDeadAnimFinished)
            {
                if (!GameDate.IsThisLevelBonusGet())
                {
                    UIController.instance.showGoldGet(40);
                    GameDate.require_Score += 40;
                }
                else
                {
                    UIController.instance.showGoldGet(4);
                    GameDate.require_Score += 4;
                }


                UIController.instance.changeScore();
                GameDate.walkingCheetahNum -= 1;


                isDeadAnimFinished = true;
            }
        }
    }

    public void WalkingCheetahIsShot()
    {
        if (isDead)
        {
            return;
        }
        isDead = true;
        AudioCtroller.instance.playClip(AudioName._audioBearDeath);
        Debug.Log("ShotDown");
        anim.SetTrigger("Die");

        // Pausing the path stops the cheetah where it was hit while the death clip plays.
        gameObject.GetComponent<DOTweenPath>().DOPause();

    }
}
