/*
 * Walks a stag between x = ±(9 + showWhichScene), turning in place at each end, and stops it at
 * random times to play an eating clip. Each DOMove ends in TurnAround180Degree, whose rotation
 * tween flips the destination and starts the next move, so tw always holds whichever tween is
 * running. Update halts the move when eating starts and resumes it shortly after a random share of
 * the Eating clip has played. RealStagIsShot sets isDead, kills the tween and triggers Die, and
 * Update awards score once that clip nearly ends.
 */
using UnityEngine;
using DG.Tweening;


public class RealStagAnimation : MonoBehaviour
{
    private float eatRate;
    private float timeSinceLastEatting;

    private Vector3 rightDestination;
    private Vector3 leftDestination;
    private Vector3 nextDestination;

    private float moveBoundary = 9f;

    private Tweener tw;
    private Animator anim;

    private bool isFoward = true;

    private bool isDeadAnimFinished;
    private float eatingProcessPercent;
    private bool isDead;

    private float moveSpeed = 0.8f;

    private void Awake()
    {
        anim = GetComponent<Animator>();
    }


	// Use this for initialization
	void Start () {
        moveBoundary += GameDate.showWhichScene;

        rightDestination = new Vector3(moveBoundary, transform.position.y, transform.position.z);
        leftDestination = new Vector3(-moveBoundary, transform.position.y, transform.position.z);

        nextDestination = rightDestination;
        MoveToNextDestination();

        // This is the first wait before eating. With showWhichScene 1 it is 8 to 10.5 seconds;
        // later waits use 8 to 15.
        eatRate = Random.Range(3f + GameDate.showWhichScene * 5f, 5.5f + GameDate.showWhichScene * 5f);

        // The fraction of the Eating clip to play before walking on.
        eatingProcessPercent = Random.Range(0.6f, 0.97f);

        transform.LookAt(nextDestination);
    }
	
	// Update is called once per frame
	void Update () {
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Walking"))
        {
            timeSinceLastEatting += Time.deltaTime;

            if (timeSinceLastEatting >= eatRate)
            {
                eatingProcessPercent = Random.Range(0.3f, 0.97f);

                eatRate = Random.Range(3f + GameDate.showWhichScene * 5f, 10f + GameDate.showWhichScene * 5f);

                timeSinceLastEatting = 0;

                // Killing the tween halts the stag in place while it eats.
                anim.SetBool("IsEating", true);
                KillTweener();
            }
        }
        else if(anim.GetCurrentAnimatorStateInfo(0).IsName("Eating") && anim.GetBool("IsEating"))
        {
            // The tween is killed every frame during eating so that no move runs. IsEating is
            // cleared below, so the resume is scheduled only once.
            KillTweener();
            if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= eatingProcessPercent)
            {
                anim.SetBool("IsEating", false);
                // The resumed move heads to the same nextDestination, with its duration recomputed
                // from the remaining distance. A shot during the 0.25 s delay is caught by the
                // isDead check.
                Invoke("MoveToNextDestination", 0.25f);
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName("Dead"))
        {
            if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.97f && !isDeadAnimFinished)
            {
                // The score is 30, or 3 when IsThisLevelBonusGet() is true. isDeadAnimFinished
                // limits it to one award.
                GameDate.realStagNum -= 1;
                if (!GameDate.IsThisLevelBonusGet())
                {
                    UIController.instance.showGoldGet(30);
                    GameDate.require_Score += 30;
                }
                else
                {
                    UIController.instance.showGoldGet(3);
                    GameDate.require_Score += 3;
                }


                UIController.instance.changeScore();
                isDeadAnimFinished = true;
            }
        }
    }

    


    public void MoveToNextDestination()
    {

        if (isDead)
        {
            return;
        }

        // Duration is distance divided by moveSpeed: from x = 3 to x = 10 takes 7 / 0.8 = 8.75 s.
        tw = this.transform.DOMove(nextDestination, Mathf.Abs(transform.position.x - nextDestination.x) / moveSpeed).SetEase(Ease.Linear).OnComplete(() =>
        {
            TurnAround180Degree();

        });
    }

    private Vector3 SetNextDestination()
    {
        nextDestination = nextDestination == rightDestination ? leftDestination : rightDestination;

        return nextDestination;
    }

    private void TurnAround180Degree()
    {
        Vector3 turnAroundDestination;
        // Yaw 270 faces -x and yaw 90 faces +x, so the stag turns toward the end it is about to
        // walk to.
        turnAroundDestination = nextDestination == rightDestination ? new Vector3(0, 270, 0) : new Vector3(0, 90, 0);

        tw = this.transform.DORotate(turnAroundDestination, 0.5f).OnComplete(() => {

            SetNextDestination();
            KillTweener();
            MoveToNextDestination();
        });
    }

    private void KillTweener()
    {
        if(tw!= null)
        {
            tw.Kill();
        }
    }







    public void RealStagIsShot()
    {
        if(isDead)
        {
            return;
        }
        isDead = true;

        AudioCtroller.instance.playClip(AudioName._audioStagDeath);

        KillTweener();
        Debug.Log("ShotDown");
        anim.SetTrigger("Die");
    }
}
