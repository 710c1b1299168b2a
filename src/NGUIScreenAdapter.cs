/*
 * On Start, shrinks this object's local scale when the screen is narrow, meaning width divided by
 * height is below 0.55. Only x and y are multiplied, by widthResize and heightResize; z is left as
 * it is.
 */
using UnityEngine;

public class NGUIScreenAdapter : MonoBehaviour {

    const float MIN_SCREEN_ASPECT = 0.7933884f;
    const float MAX_SCREEN_ASPECT = 0.46182266f;        //1125/2436是iphoneX的尺寸比例 ，同时也是当前最小的屏幕比例
    float currentScreenAspect = 1.77f;
    public float widthResize = 0.85f;
    public float heightResize = 0.85f;



	// Use this for initialization
	void Start () {
        
        // The aspect is measured only once, in Start. For example, a 1080×2400 screen gives 0.45,
        // which is below 0.55, so with the default 0.85 factors an x and y scale of 1 become 0.85.
        currentScreenAspect = (float)Screen.width / (float)Screen.height;
        ShrinkForSmallWidth(widthResize, heightResize);
    }

    void ShrinkForSmallWidth(float resizeWidth , float resizeHeight)
    {

        if (currentScreenAspect < 0.55f)
        {
            transform.localScale = new Vector3(
                transform.localScale.x * resizeWidth,
                transform.localScale.y * resizeHeight,
                transform.localScale.z);
        }
    }

    void IphoneXEdegeAdapter()
    {
        if (currentScreenAspect < 0.48520133f)
        {

        }
    }
}
