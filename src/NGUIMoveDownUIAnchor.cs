/*
 * On Start, when the screen's height is more than 2.04 times its width, the y of the NGUI UIAnchor
 * relativeOffset on this object is set to newY_ForUIAnchor. A 1080×2340 screen, for example, gives
 * about 2.17, so the offset changes.
 */
using UnityEngine;

public class NGUIMoveDownUIAnchor : MonoBehaviour 
{
    /// <summary>
    ///    当屏幕高宽比大于2.04时，把UIAnchor组件的relativeOffset属性的y分量设置为newY_ForUIAnchor；
    /// </summary>
    public float newY_ForUIAnchor;

	// Use this for initialization
	void Start () 
    {
        MoveDownUIAnchorForIphoneX();
	}
	
    static public string CurrentDeviceModel()
    {
        return SystemInfo.deviceModel;
    }
    
    public void MoveDownUIAnchorForIphoneX()
    {
        if ((float)Screen.height / (float)Screen.width > 2.04f)
        {
            this.GetComponent<UIAnchor>().relativeOffset.y = newY_ForUIAnchor;
        }
    }
}
