/*
 * Passes a click to passLevel_nextLevlBtnClick. The button hides itself whenever
 * GameDate.whichLevel equals GameDate.LevelCount.
 */
using UnityEngine;

public class PassLevel_nextLevelBtn : MonoBehaviour {

	bool isEnableState = false;
	
	void OnEnable()
	{
		isEnableState = true;
	}
	
	void OnDisable()
	{
		isEnableState = false;
	}
	
	void OnClick()
    {
        UIController.instance.passLevel_nextLevlBtnClick();
    }
	
	void Update ()
	{
	    // This is checked every frame while the button is enabled. For example, with LevelCount
	    // 20, being on level 20 hides the button.
	    if(isEnableState && GameDate.whichLevel == GameDate.LevelCount)
		{
			gameObject.SetActive(false);
		}
	}
}
