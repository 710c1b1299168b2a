/*
 * Moves a balloon around its starting local position and, when an object tagged Arrow enters its
 * trigger, plays a sound, adds gold to the score and removes the balloon. FixedUpdate picks a new
 * random offset now and then and eases toward it, except while the game is paused. The gold amount
 * depends on ballType and on whether this level's bonus has already been taken.
 */
using UnityEngine;

public class Balloon : MonoBehaviour {
    public BallType ballType;
    private float fudong_X;
    private float fudong_Y;
    private Vector3 initPos;

    public float MultipleX;
    public float MultipleY;

    private Transform myTransform;
	// Use this for initialization
	void Start () {
        initPos = transform.localPosition;
       
        myTransform = transform;
	}
	
	void FixedUpdate () {
        if (GameState.state != GameState.State.Pause)
        {
            // A new target is picked only on fixed steps that fall on a frame count divisible by
            // 70. The offset spans ±0.2 times MultipleX or MultipleY, so a multiplier of 5 gives
            // ±1 unit.
            if (Time.frameCount % 70 == 0)
            {

                long t = System.DateTime.Now.Ticks;
                // Reseeding from the clock changes Unity's global random state, which every other
                // caller of Random shares. The instance id keeps balloons reseeded in the same tick
                // apart.
                Random.seed = (int)t + GetInstanceID();
                fudong_X = Random.Range(-0.2f, 0.2f);

                fudong_Y = Random.Range(-0.2f, 0.2f);
            }
            // Inside FixedUpdate, deltaTime is the fixed step. With a 0.02 s step the factor is
            // 0.004, so each step closes 0.4% of the gap to the target, a slow drift; z is held at
            // its starting value.
            myTransform.localPosition = new Vector3(Mathf.Lerp(myTransform.localPosition.x, initPos.x + fudong_X * MultipleX, Time.deltaTime * 0.2f),
                                         Mathf.Lerp(myTransform.localPosition.y, initPos.y + fudong_Y * MultipleY, Time.deltaTime * 0.2f),
                                         initPos.z);
        }
        
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag.CompareTo("Arrow")==0)
        {
            AudioCtroller.instance.playClip(AudioName._audioarrow_hitBalloon);
            int goldCount = randomGoldCount();
            
              UIController.instance.showGoldGet(goldCount);
            GameDate.require_Score +=goldCount;
            UIController.instance.changeScore();
            
            // Destroy takes effect only at the end of the frame, so the line below still runs and
            // marks the arrow.
            Destroy(this.gameObject);
            other.transform.GetComponent<Arrow>().flag_enterBalloon = true;
        }
    }
    /// <summary>
    /// The amounts are fixed, not random: Red 40, Yellow 30 and Blue 20 while the level bonus is
    /// not yet taken, and a tenth of that once it is; any other ballType gives 0.
    /// </summary>
    private int randomGoldCount()
    {
        int count = 0;
        switch (ballType)
        {
            case BallType.Red:
                if (GameDate.IsThisLevelBonusGet() == false)
                {
                    count = 40;
                }
                else
                {
                    count = 4;
                }
                break;
            case BallType.Yellow:
                if (GameDate.IsThisLevelBonusGet() == false)
                {
                    count = 30;
                }
                else
                {
                    count = 3;
                }
                break;
            case BallType.Blue:
                if (GameDate.IsThisLevelBonusGet() == false)
                {
                    count = 20;
                }
                else
                {
                    count = 2;
                }
                break;
            default:
                break;
        }
        return count;
    }
}
