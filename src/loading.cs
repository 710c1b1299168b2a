/*
 * Shows a loading bar while Scene_UI loads in the background. A coroutine moves the displayed
 * percentage one point per frame toward the real progress, and Update draws the bar from that
 * percentage. The new scene is activated only once the bar reaches 90.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour
{
    public UITexture jindu_liang;

    private AsyncOperation async;
    private int flag_jindu;
    private float flag_displayjindu;
    private bool sceneToload;
    private float jinduControl;
    private float jinduControlShow;
    private Vector3 initScale;
    private float time;
    private bool once = true;

	void Awake(){
        Advertisement.Instance.HideAdmobBar();
	}
	
	// Use this for initialization
	void Start () {
        // The x value 399 is the bar's full width; Update scales it by the displayed percentage.
        initScale = new Vector3(399f, 40f, 1f);
        flag_jindu = 0;
        flag_displayjindu = 0;
        // Starts loading 0.2 seconds after Start.
        Invoke("load", 0.2f);
	}
    void loadMean()
    {
        Application.LoadLevel("Scene_UI");
    }
    void load()
    {
        StartCoroutine(loadScene());
        sceneToload = true;
    }
    void Update()
    {
        if (sceneToload)
        {
            {
                // Crops the texture to the filled share, so 45 gives a uvRect width of 0.45 and an
                // x scale of about 179.55.
                jindu_liang.uvRect = new Rect(0, 0, flag_displayjindu / 100, 1);
                jindu_liang.transform.localScale = new Vector3(initScale.x * flag_displayjindu/100, 40, 1);           
            }
        }
        
    }
    IEnumerator loadScene()
    {
        async = Application.LoadLevelAsync("Scene_UI");
        // Holding activation lets the bar finish animating before the scene switches; while it is
        // held, progress stops at 0.9.
        async.allowSceneActivation = false;
        while (async.progress < 0.9f)
        {
            flag_jindu = (int)(async.progress * 100);
            // Adds one point per frame, so the bar never jumps ahead of the load.
            while (flag_displayjindu < flag_jindu)
            {
                flag_displayjindu += 1;
                yield return new WaitForEndOfFrame();
            }
            yield return null;
        }
        Debug.Log(flag_jindu);
        // Sets the target to 90 and fills the bar to it, since progress never rises past 0.9 here.
        flag_jindu = 90;
        while (flag_displayjindu<flag_jindu)
        {
            flag_displayjindu += 1;
            yield return new WaitForEndOfFrame();
        }

        // Lets Scene_UI activate now that the bar shows 90.
        async.allowSceneActivation = true;
        yield return async;
    }
}
