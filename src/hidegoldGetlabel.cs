/*
 * On each enable, the label fades toward 1. TweenAlphaAgain then retargets the same TweenAlpha to
 * 0, and the end of that fade calls UIController.hideGoldGet. The callbacks are found by name
 * through eventReceiver, and the child widget's alpha is set back to 1 before each leg.
 */
using UnityEngine;

public class hidegoldGetlabel : MonoBehaviour {

    UIWidget mWidget;
    

    TweenAlpha ta;


	
	// Use this for initialization
	void Awake () {
		
	}

    public void hideSelfWhenFinish()
    {
        UIController.instance.hideGoldGet();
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
