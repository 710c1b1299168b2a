/*
 * Handles one day's button on the daily panel, taking its day number from the object name.
 */
using UnityEngine;

public class Daily_BtnClick : MonoBehaviour
{
    public static Daily_BtnClick instance;
    private int currentDay;
    void Awake()
    {
        instance = this;
        // The first three characters of the name are dropped and the rest is read as the day
        // number. For example, "abc2" gives 2. Any other text throws an exception.
        currentDay = int.Parse(transform.name.Remove(0,3));
    }
    public void reset()
    {
        Debug.Log("whichDay:"+GameDate.showWhichDay+"    whichButton:"+currentDay);
        // Buttons for any day other than the one being shown stop taking clicks and stop
        // animating.
        if (currentDay != GameDate.showWhichDay)
        {
            transform.GetComponent<BoxCollider>().enabled = false;
            transform.parent.GetComponent<Animator>().enabled = false;

        }
    }
    void OnClick()
    {
        UI_playing.instance.dailyLaingLvBtnClick(currentDay);
    }
}
