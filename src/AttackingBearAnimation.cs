/*
 * Drives a bear that follows a DOTweenPath: it freezes and resumes with the game's pause state,
 * kills the player if its Attacking clip plays far enough, and awards score and may spawn the next
 * bear when shot. Update polls the Animator every frame. OnAttackingBearArriving and
 * AttackingBearIsShot set Animator triggers. The player-killed branch ends in
 * DeactivateKilledDisplayImg, which switches the game to GoldLevelOver.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class AttackingBearAnimation : MonoBehaviour
{
    private Animator anim;

    private Image killedDisplayImg;



    private bool manIsDead;
    private bool isDead;
    private bool isDeadAnimFinished;

    private bool hasPaused;


    void Awake()
    {
        anim = GetComponent<Animator>();

        // The kill banner is hidden by scaling it to zero rather than deactivating it, and it is
        // shown again at scale one.
        killedDisplayImg = GameObject.FindWithTag("KilledDisplayImg").GetComponent<Image>();
        killedDisplayImg.transform.localScale = Vector3.zero;
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // hasPaused makes pause and resume each run once per change of state. A bear that has been
        // shot keeps its path paused after resume.
        if (GameState.state == GameState.State.Pause && !hasPaused)
        {
            hasPaused = true;
            anim.speed = 0;
            gameObject.GetComponent<DOTweenPath>().DOPause();
        }
        else if (GameState.state != GameState.State.Pause && hasPaused)
        {
            hasPaused = false;
            anim.speed = 1;
            if (!isDead)
                gameObject.GetComponent<DOTweenPath>().DOPlay();
        }




        if(GameState.state == GameState.State.GoldLevelOver)
        {
            Destroy(gameObject);
        }


        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Dead"))
        {
            if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.97f && !isDeadAnimFinished)
            {
                if (!GameDate.IsThisLevelBonusGet())
                {
                    UIController.instance.showGoldGet(50);
                    GameDate.require_Score += 50;
                }
                else
                {
                    UIController.instance.showGoldGet(5);
                    GameDate.require_Score += 5;
                }


                UIController.instance.changeScore();
                GameDate.alreadyKilledAttackingBearNum += 1;
                // The kill count rises before this check. With showWhichScene 1, the first and
                // second kills each spawn a new bear and the third does not.
                if(GameDate.alreadyKilledAttackingBearNum < GameDate.showWhichScene+2)
                {
                    TargetCreator.instance.CreateNextAttackingBear();
                }
                GameDate.attackingBearNum -= 1;


                isDeadAnimFinished = true;
            }
        }


        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Attacking"))
        {


            // At 70% of the attack clip the player is marked dead, once. The banner then shows for
            // one second before DeactivateKilledDisplayImg ends the level.
            if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.7f && !manIsDead)
            {
                manIsDead = true;

                PlayerAnimationCtroller.playerIsAlive = false;
                killedDisplayImg.transform.localScale = new Vector3(1, 1, 1);
                Invoke("DeactivateKilledDisplayImg", 1);
            }
        }
    }

    

    public void OnAttackingBearArriving()
    {
        anim.SetTrigger("Attack");
    }
    

    private void DeactivateKilledDisplayImg()
    {
        killedDisplayImg.transform.localScale = Vector3.zero;
        GameDate.attackingBearNum -= 1;
        GameState.state = GameState.State.GoldLevelOver;
        Destroy(gameObject);
    }

    public void AttackingBearIsShot()
    {
        if (isDead)
        {
            return;
        }
        isDead = true;
        AudioCtroller.instance.playClip(AudioName._audioBearDeath);
        Debug.Log("ShotDown");
        anim.SetTrigger("Die");


        gameObject.GetComponent<DOTweenPath>().DOPause();

    }

}
