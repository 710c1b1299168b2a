/*
 * Turns off its own GameObject on Android devices reporting an API level below 14, checking on
 * load and on each re-enable.
 */
using UnityEngine;

public class SleepOnOldDevice : MonoBehaviour
{
    void Awake()
    {
        SleepIfOldDevice();
    }

    public void OnEnable()
    {
        SleepIfOldDevice();
    }

    void SleepIfOldDevice()
    {
        string str = SystemInfo.operatingSystem;
        print("系统信息:" + str);
        if (str.Contains("Android"))
        {
            Debug.Log("是安卓平台,operatingSystem是" + str);
            // Reads the text after the last "API-" up to the next space; "API-13 (x)" gives "13".
            int index = str.LastIndexOf("API-") + 4;
            string APIString = str.Substring(index);
            string realAPIString = APIString.Substring(0, APIString.IndexOf(" "));
            Debug.Log("API是" + realAPIString);
            int _api = 0;
            // A value that does not parse leaves the object active.
            if (int.TryParse(realAPIString, out _api))
            {
                Debug.Log("API是整数" + _api);
                if (_api < 14)
                {
                    gameObject.SetActive(false);
                    return;
                }
            }
        }
    }
}
