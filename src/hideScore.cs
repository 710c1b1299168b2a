/*
 * On enable, the TweenAlpha fades toward 1 while a TweenPosition moves the label from y 100 to y
 * 150. When the fade finishes, TweenAlphaAgain fades toward 0, and the end of that fade calls
 * UIController.hideScoreGet. The callbacks are linked by method-name strings, so their names must
 * stay as they are.
 */
using UnityEngine;

public class hideScore : MonoBehaviour {


    UIWidget mWidget;

    

    TweenAlpha ta;
    TweenPosition tp;


    
    public void hideSelfWhenFinish()
    {
        UIController.instance.hideScoreGet();
    }

    void OnEnable()
    {
        mWidget = GetComponentInChildren<UIWidget>();
        ta = GetComponent<TweenAlpha>();

        
        ta.eventReceiver = gameObject;
        ta.callWhenFinished = "TweenAlphaAgain";
        ta.to = 1;
        tp = GetComponent<TweenPosition>();
        tp.from = new Vector3(0, 100, 0);        //由于使用图集，100可能不是实际像素
        tp.to = new Vector3(0, 150, 0);

        ta.Reset();
        mWidget.alpha = 1;
        ta.Play(true);
        tp.Reset();
        tp.Play(true);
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
