/*
 * Two-step NGUI fade for the miss label: on enable it tweens alpha toward 1, then TweenAlphaAgain
 * tweens toward 0, and the end of that tween calls UIController.hideMiss. The child widget's alpha
 * is reset to 1 before each play.
 */
using UnityEngine;

public class hideMiss : MonoBehaviour {

    UIWidget mWidget;
    TweenAlpha ta;

    


    
    public void hideSelfWhenFinish()
    {
        UIController.instance.hideMiss();
    }

    void OnEnable()
    {
        mWidget = GetComponentInChildren<UIWidget>();
        ta = GetComponent<TweenAlpha>();
        ta.eventReceiver = gameObject;
        ta.callWhenFinished = "TweenAlphaAgain";
        ta.to = 1;


        ta.Reset();
        mWidget.alpha = 1;
        ta.Play(true);
    }   


    void TweenAlphaAgain()
    {
        ta.to = 0;
        ta.callWhenFinished = "hideSelfWhenFinish";
        ta.Reset();
        mWidget.alpha = 1;
        ta.Play(true);
    }
}
