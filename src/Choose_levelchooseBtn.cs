/*
 * Sends UI_playing the level number it parsed from its parent's name.
 */
using UnityEngine;

public class Choose_levelchooseBtn : MonoBehaviour {

    private int level;

	void Awake()
	{
        // This drops the first five characters and parses the rest, so a parent named "Level12"
        // gives 12.
        level=int.Parse(transform.parent.name.Remove(0,5));
	}

    void OnClick()
    {
        UI_playing.instance.choose_LevelChooseBtnClick(level);
    }
}
