/*
 * Holds a static instance that shows or hides the level-selection panel image. The
 * activeSelfBeforeRatePnl field is not read or written here.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsPnl : MonoBehaviour {

    public static LevelsPnl instance;

    /// <summary>
    ///  1、levesPnl隐藏时切换场景时需要重新激活；
    /// 2、rate评价系统弹出时需要隐藏；留后备的状态
    /// </summary>
    public Image levelsPnl;
    /// <summary>
    /// 评价系统弹出之前的levelPnl激活状态
    /// </summary>
    public bool activeSelfBeforeRatePnl;

    void Awake()
    {
        
        instance = this;
    }

    public void HideLevelsPnl()
    {
        levelsPnl.gameObject.SetActive(false);
    }

    public void ShowLevelsPnl()
    {
        levelsPnl.gameObject.SetActive(true);
    }
}
