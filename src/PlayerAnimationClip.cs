using UnityEngine;
using DG.Tweening;

/// <summary>
//动画控制类
/// </summary>
public class PlayerAnimationClip
{
    //操作动画的字段
    public static Name name = new Name();

    /// <summary>
    /// 动画名字
    /// </summary>
    public enum Name
    {
        //呼吸
        huxi,
        //拉弓
        lagong,
        //射箭pos
        shejianposs,
        //射箭
        shejian,
    }
}
