/*
 * Hides the rating panel on click, without rating or granting gold.
 */
using UnityEngine;

public class ChallngeModeCancelRateBtn : MonoBehaviour {

    public GameObject RatePanel;
    public void OnClick()
    {
        RatePanel.SetActive(false);
    }
}
