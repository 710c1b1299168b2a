/*
 * Covers the screen with a texture from Resources and fades it out by lowering its alpha each
 * frame. The object survives scene loads, and reset starts the fade again.
 */
using UnityEngine;

/// <summary>
/// 场景切换
/// </summary>
public class SceneFadeIn : MonoBehaviour {
    public static SceneFadeIn instance;

    private Texture fadeIn;//GUI贴图
    private float alpha;
    private Rect rect;
    private float decreaseValue;

    void Awake() {
        instance = this;
        fadeIn = Resources.Load("100",typeof(Texture2D)) as Texture2D;

        DontDestroyOnLoad(this.gameObject );
        reset(0.03f);
    }
    public void reset(float newValue)
    {
        decreaseValue = newValue;
        alpha = 1f;
        // The rectangle uses the screen size at reset, so a later resize is not picked up.
        rect = new Rect(0, 0, Screen.width, Screen.height);
    }
    void OnGUI()
    {
        GUI.depth = 0;
        if (alpha >= 0)
        {
            GUI.color = new Color(alpha, alpha, alpha, alpha);
            GUI.DrawTexture(rect, fadeIn);
        }
    }

    void Update () {
	if(alpha<0){
			return;
		}
        // The fade depends on frame rate. At 0.03 per frame, alpha drops below zero after 34
        // frames, and drawing stops.
        alpha -= decreaseValue;
    }
}
