/*
 * Handles a paper target. When the bonus type is PaperStag, the target slides sideways in an
 * endless yoyo tween. An arrow that hits it sticks, shakes the camera, and flips the target flat
 * before awarding score. The flip's completion destroys the target's parent object and decrements
 * paperStagNum. At GoldLevelOver, surviving targets remove themselves the same way, without score.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class OnPaperAnimalCollision : MonoBehaviour
{
    GameObject modelCenter_Obj;

    Sequence sq;
    Tweener tw;

    float paperAnimalSlideThreshold = 9;
    float speedTimeAvg = 10;  //the lower it is, the faster the animal moves






    // Use this for initialization
    void Start()
    {
        modelCenter_Obj = GameController.instance.Model_centerObj;

        if (GameDate.bonusType == GameDate.BonusType.PaperStag)
            PaperAnimalSlideMoveLoop();
        
    }

    // Update is called once per frame
    void Update()
    {

        if(GameState.state == GameState.State.GoldLevelOver&&GameDate.paperStagNum!=0)
        {
            KillSurvivalPaperAnimals();
        }
        
    }

    private void OnCollisionEnter(Collision collision)
    {

        Debug.Log("clid with the board");


        collision.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;


        collision.transform.GetComponent<Arrow>().hide();

        // Parenting the arrow to the target makes it move with both the slide and the flip.
        collision.transform.parent = this.gameObject.transform;

        CameraController.instance.remberPos();
        if (!GameController.instance.flag_challengeModeOn)
        {
            CameraController.instance.shakeCameraNormalLevel();
        }
        else
        {
            CameraController.instance.shakeCameraChallengeMode();
        }

        

        if(GameDate.bonusType == GameDate.BonusType.PaperStag)
            FlipDownPaperAnimal();
    }




    //Animate
    private void PaperAnimalSlideMoveLoop()
    {
        // Integer Random.Range excludes its upper bound, so the offset is -4 to -1 and each leg
        // takes 6 to 9 seconds. The yoyo loop goes to local x 9 and back, forever.
        float speedTime = speedTimeAvg + Random.Range(-4, 0);

        tw = transform.DOLocalMoveX(paperAnimalSlideThreshold, speedTime).SetLoops(-1, LoopType.Yoyo);
    }

    /// <summary>
    /// Both tweens are killed first, so the slide stops and a second hit restarts the flip instead
    /// of running two flips at once.
    /// </summary>
    private void FlipDownPaperAnimal()
    {
        if (tw != null)
        {
            tw.Kill();
        }

        if (sq != null)
        {
            sq.Kill();
        }

        sq = DOTween.Sequence();
        sq.Append(transform.DOLocalRotate(new Vector3(90, 0, 0), 0.5f)).OnComplete(()=> 
        { 
            AfterPaperAnimalDied();
        });
    }



    private void AfterPaperAnimalDied()
    {
        GameDate.paperStagNum -= 1;

        Destroy(transform.parent.gameObject);



        // The reward is 40, or 4 when IsThisLevelBonusGet() is true. Destroy is deferred, so this
        // still runs after the parent is scheduled for removal.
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
    }

    private void KillSurvivalPaperAnimals()
    {

        GameDate.paperStagNum -= 1;

        Destroy(transform.parent.gameObject);
    }
}
