/*
 * Handles a click on the rating button: hides the rating panel, opens the app rating, sets the
 * HadRated flag, adds 2000 gold and refreshes the gold labels.
 */
using UnityEngine;

public class ChallengeModeRateBtn : MonoBehaviour {

    public GameObject RatePanel;

    public void OnClick()
    {
        print("点击了评价按钮");
        AudioCtroller.instance.playClip(AudioName._audiobutton);
        RatePanel.SetActive(false);
        Advertisement.Instance.ShowRateApp();
        PlayerPrefs.SetInt("HadRated", 1);
        GameDate.saveGoldCount(GameDate.goldCount + 2000);
        // Labels are looked up by tag on each click, so only active tagged objects show the new
        // total.
        GameObject[] goldCountLabels = GameObject.FindGameObjectsWithTag("goldCountLabel");
        foreach (var goldCountLabel in goldCountLabels)
        {
            goldCountLabel.GetComponent<UILabel>().text = GameDate.goldCount.ToString();
        }
    }
}
