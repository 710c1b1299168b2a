/*
 * Handles an animation event: it sets the lagongEventPlayOver flag on PlayerAnimationCtroller once
 * the lagong clip on this object has played at least 90% of its length.
 */
using UnityEngine;

public class FrameEvent : MonoBehaviour
{

    public void lagongEventPlayOver()  //帧事件
    {
        if (transform.GetComponent<Animation>()["lagong"].normalizedTime >= 0.9f)
        {
            PlayerAnimationCtroller.instance.lagongEventPlayOver = true;
            print("laongOver");
        }

    }
}
