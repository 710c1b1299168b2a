/*
 * Keeps this component's object alive when a new scene loads.
 */
using DG.Tweening;
using UnityEngine;

public class DontDestroyThisOnLoad : MonoBehaviour
{
    /// 在场景之间不被销毁
    void Start()
    {
        DontDestroyOnLoad(this);
    }
}
