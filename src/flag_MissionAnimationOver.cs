/*
 * Plays the mission-complete flag's in and out clips on its Animation component through a static
 * instance. hideSelfWhenFinishChangeState sets the UIController flag before asking it to choose
 * the next animation, so that call already sees the flag as true.
 */
using UnityEngine;

public class flag_MissionAnimationOver : MonoBehaviour {

    /// <summary>
    ///  闯关达成界面的小旗子类；因为要判断小旗子的动画是否完毕
    /// </summary>

    

    public static flag_MissionAnimationOver instance;

    
    Animation ani;

    void Awake()
    {
        instance = this;
        ani = GetComponent<Animation>();
    }

    public void Show()
    {
        ani.Play("MissionCompleteWarningIn");
    }

    void Hide()
    {
        ani.Play("MissionCompleteWarningOut");
    }

    public void hideSelfWhenFinish()
    {

        Hide();
    }

    /// <summary>
    /// 动画播放完毕后更变公共状态标志
    /// </summary>
    public void hideSelfWhenFinishChangeState()
    {
        UIController.instance.missionArchievedAnimatorPlayOver = true;
        UIController.instance.judgeMissionWhichArchievedSeprate();   //根据情况播放不同动画
    }
	
}
