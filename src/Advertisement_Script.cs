/*
 * On Android only, Awake looks up the Unity player's Java class and its current activity and keeps
 * both in static fields; on other platforms they stay null.
 */
using UnityEngine;

public class Advertisement_Script : MonoBehaviour
{

    public static AndroidJavaClass jc;
    public static AndroidJavaObject currentActivity;
    // Use this for initialization
    void Awake()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

}
