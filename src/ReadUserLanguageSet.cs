/*
 * Calls GameDate.readLanguage during Awake, before any Start method in the scene runs.
 */
using UnityEngine;

public class ReadUserLanguageSet : MonoBehaviour
{
    void Awake()
    {
        Debug.Log("1111111111111111111111");
        GameDate.readLanguage();
    }
}
