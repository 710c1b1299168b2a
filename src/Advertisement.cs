/*
 * Provides a lazily created singleton component that survives scene loads and forwards ad, rating
 * and analytics requests by method name to the current Android Unity activity. Instance builds the
 * GameObject, adds the component and fetches the activity reference; every forwarding method
 * relies on that reference. Interstitials can be throttled by elapsed real time, and reward
 * messages are passed to a registered delegate.
 */
using System;
using UnityEngine;

/// Advertisement 类实现单例模式，负责Admob广告Call
public class Advertisement : MonoBehaviour
{
    // 类对象
    public AndroidJavaClass jc = null;
    /// 当前activity
    public AndroidJavaObject currentActivity = null;

    /// SYN锁
    private static readonly System.Object syncObject = new System.Object();
    /// advertisement实例
    private static Advertisement advertisement;

    /// 插页广告最短间隔（秒）
    private const int FULLSCREENAD_DURATION = 50;
    /// 插页广告间隔时间
    private float _fullScreenAD_Duration;
    /// 上一阶段结束时间
    private int _lastFullScreenADPlayTime = 0;

    /// <summary>
    /// Signature for the handler that receives the reward string passed to UpdateReward.
    /// </summary>
    public delegate void RewardedDelegate(string message);
    // 用于请求奖励字符串回调
    public RewardedDelegate rewardedDelegate;

    // 构造函数私有无参防止被新建
    private Advertisement() { }

    /// 获取广告类单例
    public static Advertisement Instance
    {
        get
        {
            // 不存在就新建
            if (advertisement == null)
            {
                // Double-checked locking: the second null test stops two threads that both passed
                // the first test from creating two objects.
                lock (syncObject)
                {
                    if (advertisement == null)
                    {
                        // The component must be added with AddComponent, because the private
                        // constructor blocks new.
                        GameObject advertisementObject = new GameObject("Advertisement");
                        // 挂载脚本
                        advertisement = advertisementObject.AddComponent<Advertisement>();
                        // 创建android reference
                        advertisement.CreateAndroidReference();
                        // Keeps the singleton and its activity reference alive across scene
                        // changes.
                        DontDestroyOnLoad(advertisementObject);
                    }
                }
            }
            return advertisement;
        }
    }

    /// <summary>
    /// Must run before any Call below, since they all dereference currentActivity.
    /// </summary>
    public void CreateAndroidReference()
    {
        Debug.Log("******创建android引用");
        // UnityPlayer 类
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // 当前activity
        currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }

    /// 显示advertsement
    public void ShowAdmobBar()
    {
        Debug.Log("******显示Admob条形广告");
        currentActivity.Call("ShowAdmobBar");
    }

    /// 隐藏advertsement
    public void HideAdmobBar()
    {
        Debug.Log("******隐藏Admob条形广告");
        currentActivity.Call("HideAdmobBar");
    }

    /// 显示advertsement
    public void ShowAdmobRect()
    {
        Debug.Log("******显示Admob方形广告");
        currentActivity.Call("ShowAdmobRect");
    }

    /// 隐藏advertsement
    public void HideAdmobRect()
    {
        Debug.Log("*******隐藏Admob方形广告");
        currentActivity.Call("HideAdmobRect");
    }

    /// 显示全屏插页
    public void ShowInterstitialInDuration()
    {
        // Worked example: with the last show at 0, a call at 30 s gives 30, below 50, so nothing
        // shows; a call at 55.7 s shows the ad and stores 55.
        _fullScreenAD_Duration = Time.realtimeSinceStartup - _lastFullScreenADPlayTime;
        // 超过指定时间
        if (_fullScreenAD_Duration >= FULLSCREENAD_DURATION)
        {
            Debug.Log("UNITY******显示inDuration插页广告");
            _lastFullScreenADPlayTime = (int)Time.realtimeSinceStartup;
			currentActivity.Call("ShowInterstitial");

        }
    }

    /// 显示插页广告
    public void ShowInterstitial()
    {
        Debug.Log("******立刻显示插页广告");
        currentActivity.Call("ShowInterstitial");
    }

    /// 显示视频播放
    public void ShowRewardedVideo()
    {
        Debug.Log("******显示奖励视频");
        currentActivity.Call("ShowRewardedVideo");
    }

    /// 显示评估
    public void ShowRateApp()
    {
		Debug.Log("******显示评价界面");
        currentActivity.Call("ShowRateApp");
    }

    /// 统计分析：执行到某一步骤进行事件记录
    public void FlurryLogEvent(int index)
    {
		Debug.Log("******Flurry统计分析");
        currentActivity.Call("FlurryLogEvent", index);
    }

    /// 游戏中初始化广告
    public void InitAdsInGame()
    {
        Debug.Log("******在游戏中初始化广告，用于提高启动速度");
        // call addmob ads
        currentActivity.Call("InitAdsInGame");
    }

    /// java回调
    public void UpdateReward(string message)
    {
		Debug.Log("******收到：" + message);

        // With no delegate registered, the message is only logged and the interstitial timer is
        // left unchanged.
        if (rewardedDelegate != null)
        {
			rewardedDelegate.Invoke(message);
            // Restarting the timer here delays the next throttled interstitial by 50 seconds after
            // a reward.
            _lastFullScreenADPlayTime = (int)Time.realtimeSinceStartup;
        }
    }

    /// 提交分数到排行榜
    public void SubmitScore(int type, int score)
    {
		// Only logs the type and score; makes no call into the activity.
		Debug.Log("******提交分数到排行榜 类型： " + type + " 分数：" + score);
    }

    /// 显示排行榜
    public void ShowLeaderboard(int type)
    {
		Debug.Log("******显示排行榜 类型： "+ type);    
    }
}
