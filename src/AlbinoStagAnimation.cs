/*
 * Moves an albino stag back and forth along world x between two endpoints, switching between
 * walking and jumping speeds on random 3 to 5 second timers, and awards score once its death
 * animation finishes. Start fixes the endpoints and launches the first DOMove tween. Each finished
 * tween flips the destination and starts the next one. Update restarts the tween whenever the
 * Animator changes between Walking and Jumping, so the new speed takes effect at once.
 * AlbinoStagIsShot sets isDead, which blocks any further tween, and triggers the Die clip that
 * Update watches for.
 */
using UnityEngine;
using DG.Tweening;

public class AlbinoStagAnimation : MonoBehaviour
{
    private float jumpDuration;
    private float walkDuration;


    private float timeOnJumping;
    private float timeOnWalking;

    private float currentMovingSpeed;

    private Vector3 rightDestination;
    private Vector3 leftDestination;
    private Vector3 nextDestination;

    private float moveBoundary = 16f;

    private Tweener tw;
    private Animator anim;

    private bool isFoward = true;

    private bool isDead;
    private bool isDeadAnimFinished;

    private float walkSpeed = 0.8f;
    private float jumpSpeed = 2.5f;


    private void Awake()
    {
        anim = GetComponent<Animator>();
    }


    // Use this for initialization
    void Start()
    {
        // The range widens with the scene: showWhichScene 2 gives endpoints at x = ±18, and the
        // stag keeps its own y and z.
        moveBoundary += GameDate.showWhichScene;

        rightDestination = new Vector3(moveBoundary, transform.position.y, transform.position.z);
        leftDestination = new Vector3(-moveBoundary, transform.position.y, transform.position.z);

        nextDestination = rightDestination;

        currentMovingSpeed = walkSpeed;
        MoveToNextDestination();

        jumpDuration = Random.Range(3f, 5f);
        walkDuration = Random.Range(3f, 5f);
    }



    // Update is called once per frame
    void Update()
    {

        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Walking"))
        {
            timeOnWalking += Time.deltaTime;

            // After walkDuration seconds in Walking, the stag switches to jumpSpeed and a new
            // random walk time is drawn for the next walking phase.
            if (timeOnWalking >= walkDuration)
            {
                timeOnWalking = 0;

                currentMovingSpeed = jumpSpeed;

                walkDuration = Random.Range(3f, 5f);

                anim.SetBool("IsJumping", true);
                // Killing the running tween first keeps two DOMove tweens from driving the
                // transform at once. The new tween covers the remaining distance at the new speed.
                KillTweener();
                MoveToNextDestination();
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName("Jumping"))
        {
            timeOnJumping += Time.deltaTime;

            if (timeOnJumping >= jumpDuration)
            {
                timeOnJumping = 0;

                currentMovingSpeed = walkSpeed;

                jumpDuration = Random.Range(3f, 5f);

                anim.SetBool("IsJumping", false);
                KillTweener();
                MoveToNextDestination();
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName("Dead"))
        {
            // isDeadAnimFinished makes the reward and the albinoStagNum decrement happen only
            // once, near the end of the Dead clip. The reward is 40, or 4 when
            // IsThisLevelBonusGet() is true.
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
                GameDate.albinoStagNum -= 1;

                isDeadAnimFinished = true;
            }
        }
    }






    /// <summary>
    /// Duration is distance divided by speed, so speed is in units per second. For example, going
    /// from x = 0 to x = 18 takes 22.5 s walking (0.8) or 7.2 s jumping (2.5). The isDead check
    /// stops Update or a finished tween from moving a stag that has been shot.
    /// </summary>
    public void MoveToNextDestination()
    {

        if (isDead)
        {
            return;
        }

        transform.LookAt(nextDestination);

        tw = this.transform.DOMove(nextDestination, Mathf.Abs(transform.position.x - nextDestination.x) / currentMovingSpeed).SetEase(Ease.Linear).OnComplete(() =>
        {
            SetNextDestination();
            KillTweener();
            MoveToNextDestination();
        });
    }

    private Vector3 SetNextDestination()
    {
        nextDestination = nextDestination == rightDestination ? leftDestination : rightDestination;

        return nextDestination;
    }

    private void KillTweener()
    {
        if (tw != null)
        {
            tw.Kill();
        }
    }





    public void AlbinoStagIsShot()
    {
        if (isDead)
        {
            return;
        }
        isDead = true;
        KillTweener();
        Debug.Log("ShotDown");
        anim.SetTrigger("Die");
    }
}
