/*
 * Each time the object is enabled, the TweenAlpha fades toward 1. When it finishes, it is
 * retargeted to 0 and played again, and the end of that fade calls UIController.hideAddArrow. NGUI
 * finds these callbacks by their method-name strings, so renaming TweenAlphaAgain or
 * hideSelfWhenFinish breaks the chain.
 */
using UnityEngine;

public class hideArrow : MonoBehaviour {

    UIWidget mWidget;

    TweenAlpha ta;
    


    
    public void hideSelfWhenFinish()
    {
        UIController.instance.hideAddArrow();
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
